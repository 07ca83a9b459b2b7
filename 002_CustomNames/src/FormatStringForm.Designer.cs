namespace CustomNames
{
    partial class FormatStringForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatStringForm));
            this._comboType = new System.Windows.Forms.ComboBox();
            this._labelName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._groupBoxProps = new System.Windows.Forms.GroupBox();
            this._generalLabel = new System.Windows.Forms.Label();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._buttonOK = new System.Windows.Forms.Button();
            this._preview = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._groupBoxProps.SuspendLayout();
            this.SuspendLayout();
            // 
            // _comboType
            // 
            this._comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboType.FormattingEnabled = true;
            resources.ApplyResources(this._comboType, "_comboType");
            this._comboType.Name = "_comboType";
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            // 
            // _labelName
            // 
            resources.ApplyResources(this._labelName, "_labelName");
            this._labelName.Name = "_labelName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _groupBoxProps
            // 
            resources.ApplyResources(this._groupBoxProps, "_groupBoxProps");
            this._groupBoxProps.Controls.Add(this._generalLabel);
            this._groupBoxProps.Name = "_groupBoxProps";
            this._groupBoxProps.TabStop = false;
            // 
            // _generalLabel
            // 
            resources.ApplyResources(this._generalLabel, "_generalLabel");
            this._generalLabel.Name = "_generalLabel";
            // 
            // _buttonCancel
            // 
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _buttonOK
            // 
            resources.ApplyResources(this._buttonOK, "_buttonOK");
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _preview
            // 
            resources.ApplyResources(this._preview, "_preview");
            this._preview.Name = "_preview";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FormatStringForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._preview);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOK);
            this.Controls.Add(this._groupBoxProps);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._labelName);
            this.Controls.Add(this._comboType);
            this.Name = "FormatStringForm";
            this.Load += new System.EventHandler(this.FormatStringForm_Load);
            this._groupBoxProps.ResumeLayout(false);
            this._groupBoxProps.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox _comboType;
        private System.Windows.Forms.Label _labelName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox _groupBoxProps;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Label _generalLabel;
        private System.Windows.Forms.Label _preview;
        private System.Windows.Forms.Label label3;

    }
}
