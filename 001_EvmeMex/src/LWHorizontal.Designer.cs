namespace EvmeMex
{
    partial class LWHorizontal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LWHorizontal));
            this.csHorizontal = new CustomSliderControl();
            this.label47 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // csHorizontal
            // 
            resources.ApplyResources(this.csHorizontal, "csHorizontal");
            this.csHorizontal.decimalPlaces = 0;
            this.csHorizontal.InstantChange = false;
            this.csHorizontal.Max = 360;
            this.csHorizontal.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.csHorizontal.Name = "csHorizontal";
            this.csHorizontal.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.csHorizontal.UpdateInterval = 100;
            this.csHorizontal.ValueChanged += new System.EventHandler(this.csSunNorth_ValueChanged);
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // LWHorizontal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.csHorizontal);
            this.Controls.Add(this.label47);
            this.Name = "LWHorizontal";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomSliderControl csHorizontal;
        private System.Windows.Forms.Label label47;
    }
}
