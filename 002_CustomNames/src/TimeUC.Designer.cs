namespace CustomNames
{
	partial class TimeUC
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeUC));
			this.label2 = new System.Windows.Forms.Label();
			this._comboLocation = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this._comboType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();

			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";

			this._comboLocation.FormattingEnabled = true;
			resources.ApplyResources(this._comboLocation, "_comboLocation");
			this._comboLocation.Name = "_comboLocation";
			this._comboLocation.Sorted = true;
			this._comboLocation.SelectedIndexChanged += new System.EventHandler(this._comboLocation_SelectedIndexChanged);

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			this._comboType.FormattingEnabled = true;
			resources.ApplyResources(this._comboType, "_comboType");
			this._comboType.Name = "_comboType";
			this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this._comboLocation);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._comboType);
			this.Name = "TimeUC";
			this.Load += new System.EventHandler(this.TimeUC_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox _comboLocation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox _comboType;
	}
}
