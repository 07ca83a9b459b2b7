using System.Windows.Forms;
namespace EvmeMex
{
    partial class TranslatorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslatorForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxPortugal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxBrazil = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxRussian = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxCzech = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxFrance = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxSpanish = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxItalian = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxHebrew = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxTraditionalChinese = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxFinnish = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxGerman = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxDutch = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxEnglish = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonOsk = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panelTranslation = new System.Windows.Forms.Panel();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.labelId = new System.Windows.Forms.Label();
            this.panelTranslation.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            // 
            // textBoxPortugal
            // 
            resources.ApplyResources(this.textBoxPortugal, "textBoxPortugal");
            this.textBoxPortugal.Name = "textBoxPortugal";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxBrazil
            // 
            resources.ApplyResources(this.textBoxBrazil, "textBoxBrazil");
            this.textBoxBrazil.Name = "textBoxBrazil";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxRussian
            // 
            resources.ApplyResources(this.textBoxRussian, "textBoxRussian");
            this.textBoxRussian.Name = "textBoxRussian";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxCzech
            // 
            resources.ApplyResources(this.textBoxCzech, "textBoxCzech");
            this.textBoxCzech.Name = "textBoxCzech";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxFrance
            // 
            resources.ApplyResources(this.textBoxFrance, "textBoxFrance");
            this.textBoxFrance.Name = "textBoxFrance";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxSpanish
            // 
            resources.ApplyResources(this.textBoxSpanish, "textBoxSpanish");
            this.textBoxSpanish.Name = "textBoxSpanish";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxItalian
            // 
            resources.ApplyResources(this.textBoxItalian, "textBoxItalian");
            this.textBoxItalian.Name = "textBoxItalian";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // textBoxHebrew
            // 
            resources.ApplyResources(this.textBoxHebrew, "textBoxHebrew");
            this.textBoxHebrew.Name = "textBoxHebrew";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxTraditionalChinese
            // 
            resources.ApplyResources(this.textBoxTraditionalChinese, "textBoxTraditionalChinese");
            this.textBoxTraditionalChinese.Name = "textBoxTraditionalChinese";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxFinnish
            // 
            resources.ApplyResources(this.textBoxFinnish, "textBoxFinnish");
            this.textBoxFinnish.Name = "textBoxFinnish";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // textBoxGerman
            // 
            resources.ApplyResources(this.textBoxGerman, "textBoxGerman");
            this.textBoxGerman.Name = "textBoxGerman";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBoxDutch
            // 
            resources.ApplyResources(this.textBoxDutch, "textBoxDutch");
            this.textBoxDutch.Name = "textBoxDutch";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textBoxEnglish
            // 
            resources.ApplyResources(this.textBoxEnglish, "textBoxEnglish");
            this.textBoxEnglish.Name = "textBoxEnglish";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // buttonOsk
            // 
            this.buttonOsk.BackgroundImage = global::EvmeMex.Properties.Resources.osk;
            resources.ApplyResources(this.buttonOsk, "buttonOsk");
            this.buttonOsk.Name = "buttonOsk";
            this.buttonOsk.UseVisualStyleBackColor = true;
            this.buttonOsk.Click += new System.EventHandler(this.buttonOsk_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panelTranslation
            // 
            this.panelTranslation.BackColor = System.Drawing.SystemColors.Control;
            this.panelTranslation.Controls.Add(this.textBoxId);
            this.panelTranslation.Controls.Add(this.labelId);
            this.panelTranslation.Controls.Add(this.textBoxName);
            this.panelTranslation.Controls.Add(this.button1);
            this.panelTranslation.Controls.Add(this.buttonOK);
            this.panelTranslation.Controls.Add(this.button2);
            this.panelTranslation.Controls.Add(this.label1);
            this.panelTranslation.Controls.Add(this.label3);
            this.panelTranslation.Controls.Add(this.buttonOsk);
            this.panelTranslation.Controls.Add(this.buttonReset);
            this.panelTranslation.Controls.Add(this.textBoxPortugal);
            this.panelTranslation.Controls.Add(this.textBoxEnglish);
            this.panelTranslation.Controls.Add(this.label4);
            this.panelTranslation.Controls.Add(this.label15);
            this.panelTranslation.Controls.Add(this.textBoxBrazil);
            this.panelTranslation.Controls.Add(this.textBoxDutch);
            this.panelTranslation.Controls.Add(this.label5);
            this.panelTranslation.Controls.Add(this.label14);
            this.panelTranslation.Controls.Add(this.textBoxRussian);
            this.panelTranslation.Controls.Add(this.textBoxGerman);
            this.panelTranslation.Controls.Add(this.label6);
            this.panelTranslation.Controls.Add(this.label13);
            this.panelTranslation.Controls.Add(this.textBoxCzech);
            this.panelTranslation.Controls.Add(this.textBoxFinnish);
            this.panelTranslation.Controls.Add(this.label7);
            this.panelTranslation.Controls.Add(this.label12);
            this.panelTranslation.Controls.Add(this.textBoxFrance);
            this.panelTranslation.Controls.Add(this.textBoxTraditionalChinese);
            this.panelTranslation.Controls.Add(this.label8);
            this.panelTranslation.Controls.Add(this.label11);
            this.panelTranslation.Controls.Add(this.textBoxSpanish);
            this.panelTranslation.Controls.Add(this.textBoxHebrew);
            this.panelTranslation.Controls.Add(this.label9);
            this.panelTranslation.Controls.Add(this.label10);
            this.panelTranslation.Controls.Add(this.textBoxItalian);
            resources.ApplyResources(this.panelTranslation, "panelTranslation");
            this.panelTranslation.Name = "panelTranslation";
            // 
            // textBoxId
            // 
            resources.ApplyResources(this.textBoxId, "textBoxId");
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.ReadOnly = true;
            // 
            // labelId
            // 
            resources.ApplyResources(this.labelId, "labelId");
            this.labelId.Name = "labelId";
            // 
            // TranslatorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelTranslation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TranslatorForm";
            this.TopMost = true;
            this.panelTranslation.ResumeLayout(false);
            this.panelTranslation.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxPortugal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxBrazil;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxRussian;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxCzech;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxFrance;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxSpanish;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxItalian;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxHebrew;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxTraditionalChinese;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxFinnish;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxGerman;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxDutch;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxEnglish;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button buttonOsk;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panelTranslation;
        private System.Windows.Forms.TextBox textBoxId;
        private System.Windows.Forms.Label labelId;
    }
}
