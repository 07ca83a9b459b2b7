
/*
 * Builds the HDRI background panel: a read-only name box, and a settings group holding a read-only
 * file path, a browse button, labels and a twist slider with no decimal places. Browse clicks go
 * to btnBrowseFiles_Click and twist changes go to twinst_ValueChanged. The file dialog is created
 * here but configured only when browsing.
 */
namespace EvmeMex
{
    partial class Background3DHDRI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Background3DHDRI));
            this.fileChooser = new System.Windows.Forms.OpenFileDialog();
            this.label83 = new System.Windows.Forms.Label();
            this.img1 = new System.Windows.Forms.Button();
            this.label93 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowseFiles = new System.Windows.Forms.Button();
            this.csTwist = new CustomSliderControl();
            this.txtName = new System.Windows.Forms.TextBox();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.gbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // img1
            // 
            resources.ApplyResources(this.img1, "img1");
            this.img1.Name = "img1";
            this.img1.UseVisualStyleBackColor = true;
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            // 
            // btnBrowseFiles
            // 
            resources.ApplyResources(this.btnBrowseFiles, "btnBrowseFiles");
            this.btnBrowseFiles.Name = "btnBrowseFiles";
            this.btnBrowseFiles.UseVisualStyleBackColor = true;
            this.btnBrowseFiles.Click += new System.EventHandler(this.btnBrowseFiles_Click);
            // 
            // csTwist
            // 
            resources.ApplyResources(this.csTwist, "csTwist");
            this.csTwist.decimalPlaces = 0;
            this.csTwist.InstantChange = false;
            this.csTwist.Max = 180;
            this.csTwist.Min = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.csTwist.Name = "csTwist";
            this.csTwist.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csTwist.UpdateInterval = 100;
            this.csTwist.ValueChanged += new System.EventHandler(this.twinst_ValueChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // gbSettings
            // 
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Controls.Add(this.csTwist);
            this.gbSettings.Controls.Add(this.btnBrowseFiles);
            this.gbSettings.Controls.Add(this.txtFilePath);
            this.gbSettings.Controls.Add(this.label93);
            this.gbSettings.Controls.Add(this.img1);
            this.gbSettings.Controls.Add(this.label83);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // Background3DHDRI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.gbSettings);
            this.Name = "Background3DHDRI";
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog fileChooser;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Button img1;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnBrowseFiles;
        private CustomSliderControl csTwist;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox gbSettings;
    }
}
