namespace CustomNames
{
	partial class PercentageUC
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PercentageUC));
			this.label1 = new System.Windows.Forms.Label();
			this._numericPlaces = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this._numericPlaces)).BeginInit();
			this.SuspendLayout();

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			resources.ApplyResources(this._numericPlaces, "_numericPlaces");
			this._numericPlaces.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this._numericPlaces.Name = "_numericPlaces";
			this._numericPlaces.ValueChanged += new System.EventHandler(this._numericPlaces_ValueChanged);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this._numericPlaces);
			this.Name = "PercentageUC";
			this.Load += new System.EventHandler(this.PercentageUC_Load);
			((System.ComponentModel.ISupportInitialize)(this._numericPlaces)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown _numericPlaces;
	}
}
