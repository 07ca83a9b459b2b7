namespace EvmeMex
{
    partial class xmlcheckbox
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
            this.cb1 = new System.Windows.Forms.CheckBox();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cb1
            // 
            this.cb1.Location = new System.Drawing.Point(0, 0);
            this.cb1.Margin = new System.Windows.Forms.Padding(0);
            this.cb1.Name = "cb1";
            this.cb1.Size = new System.Drawing.Size(13, 13);
            this.cb1.TabIndex = 1;
            this.cb1.UseVisualStyleBackColor = true;
            this.cb1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb1_KeyUp);
            this.cb1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cb1_MouseUp);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, -1);
            this.lblName.Margin = new System.Windows.Forms.Padding(0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(33, 13);
            this.lblName.TabIndex = 14;
            this.lblName.Text = "Label";
            // 
            // xmlcheckbox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cb1);
            this.Name = "xmlcheckbox";
            this.Size = new System.Drawing.Size(49, 13);
            this.Load += new System.EventHandler(this.mycheckbox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.CheckBox cb1;

        private System.Windows.Forms.Label lblName;
    }
}
