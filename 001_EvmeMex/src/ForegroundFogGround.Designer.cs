namespace EvmeMex
{
    partial class ForegroundFogGround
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForegroundFogGround));
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.cpFogColour = new xmlcolorpicker2();
            this.csMaxDensity = new CustomSliderControl();
            this.cbIgnoreBackground = new System.Windows.Forms.CheckBox();
            this.lblMaxDensity = new System.Windows.Forms.Label();
            this.numFogHeight = new System.Windows.Forms.NumericUpDown();
            this.numFogGround = new System.Windows.Forms.NumericUpDown();
            this.txtName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numFogHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFogGround)).BeginInit();
            this.SuspendLayout();
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // cpFogColour
            // 
            resources.ApplyResources(this.cpFogColour, "cpFogColour");
            this.cpFogColour.Description = "Fog Colour";
            this.cpFogColour.Name = "cpFogColour";
            this.cpFogColour.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csMaxDensity
            // 
            resources.ApplyResources(this.csMaxDensity, "csMaxDensity");
            this.csMaxDensity.decimalPlaces = 2;
            this.csMaxDensity.InstantChange = false;
            this.csMaxDensity.Max = 1;
            this.csMaxDensity.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.csMaxDensity.Name = "csMaxDensity";
            this.csMaxDensity.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csMaxDensity.UpdateInterval = 500;
            this.csMaxDensity.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbIgnoreBackground
            // 
            resources.ApplyResources(this.cbIgnoreBackground, "cbIgnoreBackground");
            this.cbIgnoreBackground.Name = "cbIgnoreBackground";
            this.cbIgnoreBackground.UseVisualStyleBackColor = true;
            this.cbIgnoreBackground.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblMaxDensity
            // 
            resources.ApplyResources(this.lblMaxDensity, "lblMaxDensity");
            this.lblMaxDensity.Name = "lblMaxDensity";
            // 
            // numFogHeight
            // 
            resources.ApplyResources(this.numFogHeight, "numFogHeight");
            this.numFogHeight.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numFogHeight.Name = "numFogHeight";
            this.numFogHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // numFogGround
            // 
            resources.ApplyResources(this.numFogGround, "numFogGround");
            this.numFogGround.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numFogGround.Name = "numFogGround";
            this.numFogGround.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // ForegroundFogGround
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.numFogGround);
            this.Controls.Add(this.numFogHeight);
            this.Controls.Add(this.cpFogColour);
            this.Controls.Add(this.csMaxDensity);
            this.Controls.Add(this.cbIgnoreBackground);
            this.Controls.Add(this.lblMaxDensity);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label49);
            this.Name = "ForegroundFogGround";
            ((System.ComponentModel.ISupportInitialize)(this.numFogHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFogGround)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private xmlcolorpicker2 cpFogColour;
        private CustomSliderControl csMaxDensity;
        private System.Windows.Forms.CheckBox cbIgnoreBackground;
        private System.Windows.Forms.Label lblMaxDensity;
        private System.Windows.Forms.NumericUpDown numFogHeight;
        private System.Windows.Forms.NumericUpDown numFogGround;
        private System.Windows.Forms.TextBox txtName;
    }
}
