namespace EvmeMex
{
    partial class LightsSunShadow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightsSunShadow));
            this.chkSunShadow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkSunShadow
            // 
            resources.ApplyResources(this.chkSunShadow, "chkSunShadow");
            this.chkSunShadow.Name = "chkSunShadow";
            this.chkSunShadow.UseVisualStyleBackColor = true;
            this.chkSunShadow.CheckedChanged += new System.EventHandler(this.chkSunShadow_CheckedChanged);
            // 
            // LightsSunShadow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSunShadow);
            this.Name = "LightsSunShadow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkSunShadow;
    }
}
