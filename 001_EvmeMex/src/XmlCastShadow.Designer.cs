namespace EvmeMex
{
    partial class XmlCastShadow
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
            this.components = new System.ComponentModel.Container();
            this.cbCastShadow = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cbCastShadow
            // 
            this.cbCastShadow.AutoSize = true;
            this.cbCastShadow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbCastShadow.Location = new System.Drawing.Point(3, 3);
            this.cbCastShadow.MinimumSize = new System.Drawing.Size(90, 18);
            this.cbCastShadow.Name = "cbCastShadow";
            this.cbCastShadow.Size = new System.Drawing.Size(90, 18);
            this.cbCastShadow.TabIndex = 0;
            this.cbCastShadow.Text = "Cast Shadow";
            this.cbCastShadow.UseVisualStyleBackColor = true;
            // 
            // toolTip
            // 
            this.toolTip.ToolTipTitle = "Enable object whom is applied to have a shadow.";
            this.toolTip.SetToolTip(this.cbCastShadow, this.cbCastShadow.Text);
            // 
            // XmlCastShadow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.cbCastShadow);
            this.MinimumSize = new System.Drawing.Size(90, 20);
            this.Name = "XmlCastShadow";
            this.Size = new System.Drawing.Size(96, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbCastShadow;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
