namespace XlsReport
{
    partial class ExcelReportManagerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelReportManagerForm));
            this._listMasterNodes = new System.Windows.Forms.CheckedListBox();
            this._comboTemplate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._textBoxFile = new System.Windows.Forms.TextBox();
            this._butFile = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this._butCreateReport = new System.Windows.Forms.Button();
            this._butCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._comboNameReport = new System.Windows.Forms.ComboBox();
            this._labelTotal = new System.Windows.Forms.Label();
            this._labelDescription = new System.Windows.Forms.Label();
            this._labelSubtotal = new System.Windows.Forms.Label();
            this._labelQuantity = new System.Windows.Forms.Label();
            this._textBoxDescription = new System.Windows.Forms.TextBox();
            this._textBoxSubtotal = new System.Windows.Forms.TextBox();
            this._textBoxQuantity = new System.Windows.Forms.TextBox();
            this._textBoxTotal = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _listMasterNodes
            // 
            this._listMasterNodes.CheckOnClick = true;
            this._listMasterNodes.FormattingEnabled = true;
            resources.ApplyResources(this._listMasterNodes, "_listMasterNodes");
            this._listMasterNodes.Name = "_listMasterNodes";
            // 
            // _comboTemplate
            // 
            this._comboTemplate.FormattingEnabled = true;
            resources.ApplyResources(this._comboTemplate, "_comboTemplate");
            this._comboTemplate.Name = "_comboTemplate";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _textBoxFile
            // 
            resources.ApplyResources(this._textBoxFile, "_textBoxFile");
            this._textBoxFile.Name = "_textBoxFile";
            // 
            // _butFile
            // 
            resources.ApplyResources(this._butFile, "_butFile");
            this._butFile.Name = "_butFile";
            this._butFile.UseVisualStyleBackColor = true;
            this._butFile.Click += new System.EventHandler(this._butFile_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _butCreateReport
            // 
            resources.ApplyResources(this._butCreateReport, "_butCreateReport");
            this._butCreateReport.Name = "_butCreateReport";
            this._butCreateReport.UseVisualStyleBackColor = true;
            this._butCreateReport.Click += new System.EventHandler(this._butCreateReport_Click);
            // 
            // _butCancel
            // 
            this._butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._butCancel, "_butCancel");
            this._butCancel.Name = "_butCancel";
            this._butCancel.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _comboNameReport
            // 
            this._comboNameReport.FormattingEnabled = true;
            resources.ApplyResources(this._comboNameReport, "_comboNameReport");
            this._comboNameReport.Name = "_comboNameReport";
            this._comboNameReport.SelectedIndexChanged += new System.EventHandler(this._comboNameReport_SelectedIndexChanged);
            // 
            // _labelTotal
            // 
            resources.ApplyResources(this._labelTotal, "_labelTotal");
            this._labelTotal.Name = "_labelTotal";
            // 
            // _labelDescription
            // 
            resources.ApplyResources(this._labelDescription, "_labelDescription");
            this._labelDescription.Name = "_labelDescription";
            // 
            // _labelSubtotal
            // 
            resources.ApplyResources(this._labelSubtotal, "_labelSubtotal");
            this._labelSubtotal.Name = "_labelSubtotal";
            // 
            // _labelQuantity
            // 
            resources.ApplyResources(this._labelQuantity, "_labelQuantity");
            this._labelQuantity.Name = "_labelQuantity";
            // 
            // _textBoxDescription
            // 
            resources.ApplyResources(this._textBoxDescription, "_textBoxDescription");
            this._textBoxDescription.Name = "_textBoxDescription";
            // 
            // _textBoxSubtotal
            // 
            resources.ApplyResources(this._textBoxSubtotal, "_textBoxSubtotal");
            this._textBoxSubtotal.Name = "_textBoxSubtotal";
            // 
            // _textBoxQuantity
            // 
            resources.ApplyResources(this._textBoxQuantity, "_textBoxQuantity");
            this._textBoxQuantity.Name = "_textBoxQuantity";
            // 
            // _textBoxTotal
            // 
            resources.ApplyResources(this._textBoxTotal, "_textBoxTotal");
            this._textBoxTotal.Name = "_textBoxTotal";
            // 
            // ExcelReportManagerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textBoxTotal);
            this.Controls.Add(this._textBoxQuantity);
            this.Controls.Add(this._textBoxSubtotal);
            this.Controls.Add(this._textBoxDescription);
            this.Controls.Add(this._labelQuantity);
            this.Controls.Add(this._labelSubtotal);
            this.Controls.Add(this._labelDescription);
            this.Controls.Add(this._labelTotal);
            this.Controls.Add(this._butCancel);
            this.Controls.Add(this._butCreateReport);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._butFile);
            this.Controls.Add(this._textBoxFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._comboTemplate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._listMasterNodes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._comboNameReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelReportManagerForm";
            this.Load += new System.EventHandler(this.ExcelReportManagerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox _listMasterNodes;
        private System.Windows.Forms.ComboBox _comboTemplate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _textBoxFile;
        private System.Windows.Forms.Button _butFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _butCreateReport;
        private System.Windows.Forms.Button _butCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _comboNameReport;
        private System.Windows.Forms.Label _labelTotal;
        private System.Windows.Forms.Label _labelDescription;
        private System.Windows.Forms.Label _labelSubtotal;
        private System.Windows.Forms.Label _labelQuantity;
        private System.Windows.Forms.TextBox _textBoxDescription;
        private System.Windows.Forms.TextBox _textBoxSubtotal;
        private System.Windows.Forms.TextBox _textBoxQuantity;
        private System.Windows.Forms.TextBox _textBoxTotal;
    }
}
