namespace EvmeMex
{
    partial class StyleCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleCtrl));
            this.tbStyles = new System.Windows.Forms.TabControl();
            this.tabPage35 = new System.Windows.Forms.TabPage();
            this.stylePhotorealistic1 = new StylePhotorealistic();
            this.tabPage38 = new System.Windows.Forms.TabPage();
            this.styleNonPhotoRealistic1 = new NonPhotoRealisticNew();
            this.tbStyles.SuspendLayout();
            this.tabPage35.SuspendLayout();
            this.tabPage38.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbStyles
            // 
            this.tbStyles.Controls.Add(this.tabPage35);
            this.tbStyles.Controls.Add(this.tabPage38);
            resources.ApplyResources(this.tbStyles, "tbStyles");
            this.tbStyles.Name = "tbStyles";
            this.tbStyles.SelectedIndex = 0;
            this.tbStyles.SelectedIndexChanged += new System.EventHandler(this.tbStyles_SelectedIndexChanged);
            // 
            // tabPage35
            // 
            this.tabPage35.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage35.Controls.Add(this.stylePhotorealistic1);
            resources.ApplyResources(this.tabPage35, "tabPage35");
            this.tabPage35.Name = "tabPage35";
            // 
            // stylePhotorealistic1
            // 
            resources.ApplyResources(this.stylePhotorealistic1, "stylePhotorealistic1");
            this.stylePhotorealistic1.Name = "stylePhotorealistic1";
            this.stylePhotorealistic1.TParent = null;
            this.stylePhotorealistic1.XmlID = "\\Style\\Photorealistic";
            // 
            // tabPage38
            // 
            this.tabPage38.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage38.Controls.Add(this.styleNonPhotoRealistic1);
            resources.ApplyResources(this.tabPage38, "tabPage38");
            this.tabPage38.Name = "tabPage38";
            // 
            // styleNonPhotoRealistic1
            // 
            resources.ApplyResources(this.styleNonPhotoRealistic1, "styleNonPhotoRealistic1");
            this.styleNonPhotoRealistic1.Name = "styleNonPhotoRealistic1";
            // 
            // StyleCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbStyles);
            this.Name = "StyleCtrl";
            this.tbStyles.ResumeLayout(false);
            this.tabPage35.ResumeLayout(false);
            this.tabPage35.PerformLayout();
            this.tabPage38.ResumeLayout(false);
            this.tabPage38.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tbStyles;
        private System.Windows.Forms.TabPage tabPage35;
        private System.Windows.Forms.TabPage tabPage38;
        public StylePhotorealistic stylePhotorealistic1;
        public NonPhotoRealisticNew styleNonPhotoRealistic1;
    }
}
