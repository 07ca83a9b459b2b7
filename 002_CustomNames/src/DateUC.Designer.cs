namespace CustomNames
{
    partial class DateUC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateUC));
            this._comboType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._comboLocation = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _comboType
            // 
            this._comboType.FormattingEnabled = true;
            resources.ApplyResources(this._comboType, "_comboType");
            this._comboType.Name = "_comboType";
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _comboLocation
            // 
            this._comboLocation.FormattingEnabled = true;
            resources.ApplyResources(this._comboLocation, "_comboLocation");
            this._comboLocation.Name = "_comboLocation";
            this._comboLocation.Sorted = true;
            this._comboLocation.SelectedIndexChanged += new System.EventHandler(this._comboLocation_SelectedIndexChanged);
            // 
            // DateUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this._comboLocation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._comboType);
            this.Name = "DateUC";
            this.Load += new System.EventHandler(this.DateUC_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox _comboType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _comboLocation;
    }
}
