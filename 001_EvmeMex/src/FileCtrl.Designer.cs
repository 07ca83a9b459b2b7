namespace EvmeMex
{
    partial class FileCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCtrl));
            this.label15 = new System.Windows.Forms.Label();
            this.cmbLayerStyle = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chEpix = new System.Windows.Forms.CheckBox();
            this.chPostscript = new System.Windows.Forms.CheckBox();
            this.chJPG = new System.Windows.Forms.CheckBox();
            this.chPNG = new System.Windows.Forms.CheckBox();
            this.cmbTGA = new System.Windows.Forms.ComboBox();
            this.chTGA = new System.Windows.Forms.CheckBox();
            this.cmbTIFF = new System.Windows.Forms.ComboBox();
            this.chTIFF = new System.Windows.Forms.CheckBox();
            this.chBMP = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cmbLayerStyle
            // 
            this.cmbLayerStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayerStyle.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLayerStyle, "cmbLayerStyle");
            this.cmbLayerStyle.Name = "cmbLayerStyle";
            this.cmbLayerStyle.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.chJPG);
            this.groupBox1.Controls.Add(this.chPNG);
            this.groupBox1.Controls.Add(this.cmbTGA);
            this.groupBox1.Controls.Add(this.chTGA);
            this.groupBox1.Controls.Add(this.cmbTIFF);
            this.groupBox1.Controls.Add(this.chTIFF);
            this.groupBox1.Controls.Add(this.chBMP);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chEpix);
            this.groupBox2.Controls.Add(this.chPostscript);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chEpix
            // 
            resources.ApplyResources(this.chEpix, "chEpix");
            this.chEpix.Name = "chEpix";
            this.chEpix.UseVisualStyleBackColor = true;
            this.chEpix.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chPostscript
            // 
            resources.ApplyResources(this.chPostscript, "chPostscript");
            this.chPostscript.Name = "chPostscript";
            this.chPostscript.UseVisualStyleBackColor = true;
            this.chPostscript.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chJPG
            // 
            resources.ApplyResources(this.chJPG, "chJPG");
            this.chJPG.Name = "chJPG";
            this.chJPG.UseVisualStyleBackColor = true;
            this.chJPG.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chPNG
            // 
            resources.ApplyResources(this.chPNG, "chPNG");
            this.chPNG.Name = "chPNG";
            this.chPNG.UseVisualStyleBackColor = true;
            this.chPNG.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // cmbTGA
            // 
            this.cmbTGA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTGA, "cmbTGA");
            this.cmbTGA.FormattingEnabled = true;
            this.cmbTGA.Items.AddRange(new object[] {
            resources.GetString("cmbTGA.Items"),
            resources.GetString("cmbTGA.Items1")});
            this.cmbTGA.Name = "cmbTGA";
            this.cmbTGA.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chTGA
            // 
            resources.ApplyResources(this.chTGA, "chTGA");
            this.chTGA.Name = "chTGA";
            this.chTGA.UseVisualStyleBackColor = true;
            this.chTGA.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // cmbTIFF
            // 
            this.cmbTIFF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTIFF, "cmbTIFF");
            this.cmbTIFF.FormattingEnabled = true;
            this.cmbTIFF.Items.AddRange(new object[] {
            resources.GetString("cmbTIFF.Items"),
            resources.GetString("cmbTIFF.Items1")});
            this.cmbTIFF.Name = "cmbTIFF";
            this.cmbTIFF.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chTIFF
            // 
            resources.ApplyResources(this.chTIFF, "chTIFF");
            this.chTIFF.Name = "chTIFF";
            this.chTIFF.UseVisualStyleBackColor = true;
            this.chTIFF.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chBMP
            // 
            resources.ApplyResources(this.chBMP, "chBMP");
            this.chBMP.Name = "chBMP";
            this.chBMP.UseVisualStyleBackColor = true;
            this.chBMP.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // FileCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbLayerStyle);
            this.Controls.Add(this.groupBox1);
            this.Name = "FileCtrl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbLayerStyle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chEpix;
        private System.Windows.Forms.CheckBox chPostscript;
        private System.Windows.Forms.CheckBox chJPG;
        private System.Windows.Forms.CheckBox chPNG;
        private System.Windows.Forms.ComboBox cmbTGA;
        private System.Windows.Forms.CheckBox chTGA;
        private System.Windows.Forms.ComboBox cmbTIFF;
        private System.Windows.Forms.CheckBox chTIFF;
        private System.Windows.Forms.CheckBox chBMP;
    }
}
