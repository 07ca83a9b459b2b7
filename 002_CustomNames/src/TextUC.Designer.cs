namespace CustomNames
{
	partial class TextUC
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextUC));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this._radioOneLine = new System.Windows.Forms.RadioButton();
			this._radioMultiline = new System.Windows.Forms.RadioButton();
			this._listBox = new System.Windows.Forms.ListBox();
			this._textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";

			resources.ApplyResources(this._radioOneLine, "_radioOneLine");
			this._radioOneLine.Checked = true;
			this._radioOneLine.Name = "_radioOneLine";
			this._radioOneLine.TabStop = true;
			this._radioOneLine.UseVisualStyleBackColor = true;
			this._radioOneLine.CheckedChanged += new System.EventHandler(this._radioOneLine_CheckedChanged);

			resources.ApplyResources(this._radioMultiline, "_radioMultiline");
			this._radioMultiline.Name = "_radioMultiline";
			this._radioMultiline.UseVisualStyleBackColor = true;
			this._radioMultiline.CheckedChanged += new System.EventHandler(this._radioMultiline_CheckedChanged);

			resources.ApplyResources(this._listBox, "_listBox");
			this._listBox.FormattingEnabled = true;
			this._listBox.Name = "_listBox";
			this._listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._listBox_KeyDown);

			resources.ApplyResources(this._textBox, "_textBox");
			this._textBox.Name = "_textBox";
			this._textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._textBox_KeyDown);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._textBox);
			this.Controls.Add(this._listBox);
			this.Controls.Add(this._radioMultiline);
			this.Controls.Add(this._radioOneLine);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "TextUC";
			this.Load += new System.EventHandler(this.TextUC_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton _radioOneLine;
		private System.Windows.Forms.TextBox _textBox;
	}
}
