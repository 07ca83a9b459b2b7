
/*
 * Lays out the foreground fog panel: a density slider with two decimal places and an
 * UpdateInterval of 500, its label, and a read-only name box. Density changes are routed to
 * ValueChanged.
 */
namespace EvmeMex
{
    partial class ForegroundFogLight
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForegroundFogLight));
            this.csDensity = new CustomSliderControl();
            this.lblDensity = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // csDensity
            // 
            resources.ApplyResources(this.csDensity, "csDensity");
            this.csDensity.decimalPlaces = 2;
            this.csDensity.InstantChange = false;
            this.csDensity.Max = 1;
            this.csDensity.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.csDensity.Name = "csDensity";
            this.csDensity.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csDensity.UpdateInterval = 500;
            this.csDensity.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblDensity
            // 
            resources.ApplyResources(this.lblDensity, "lblDensity");
            this.lblDensity.Name = "lblDensity";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // ForegroundFogLight
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.csDensity);
            this.Controls.Add(this.lblDensity);
            this.Name = "ForegroundFogLight";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomSliderControl csDensity;
        private System.Windows.Forms.Label lblDensity;
        private System.Windows.Forms.TextBox txtName;
    }
}
