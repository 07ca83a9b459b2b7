namespace CustomNames
{
	partial class NumberUC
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberUC));
			this._numericPlaces = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this._checkSeparartor = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this._comboNegative = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this._numericPlaces)).BeginInit();
			this.SuspendLayout();

			resources.ApplyResources(this._numericPlaces, "_numericPlaces");
			this._numericPlaces.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this._numericPlaces.Name = "_numericPlaces";
			this._numericPlaces.ValueChanged += new System.EventHandler(this._numericPlaces_ValueChanged);

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			resources.ApplyResources(this._checkSeparartor, "_checkSeparartor");
			this._checkSeparartor.Name = "_checkSeparartor";
			this._checkSeparartor.UseVisualStyleBackColor = true;
			this._checkSeparartor.Click += new System.EventHandler(this._checkSeparartor_Click);

			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";

			this._comboNegative.FormattingEnabled = true;
			resources.ApplyResources(this._comboNegative, "_comboNegative");
			this._comboNegative.Name = "_comboNegative";

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._comboNegative);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._checkSeparartor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._numericPlaces);
			this.Name = "NumberUC";
			this.Load += new System.EventHandler(this.NumberUC_Load);
			((System.ComponentModel.ISupportInitialize)(this._numericPlaces)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.NumericUpDown _numericPlaces;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox _checkSeparartor;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox _comboNegative;
	}
}
