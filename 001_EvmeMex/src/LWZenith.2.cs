
/*
 * Lays out one whole-number slider and its label, wiring the slider's ValueChanged to
 * csSunNorth_ValueChanged, the handler that sets the sun altitude.
 */
namespace EvmeMex
{
    partial class LWZenith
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LWZenith));
            this.csZenith = new CustomSliderControl();
            this.label47 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // csZenith
            // 
            resources.ApplyResources(this.csZenith, "csZenith");
            this.csZenith.decimalPlaces = 0;
            this.csZenith.InstantChange = false;
            this.csZenith.Max = 90;
            this.csZenith.Min = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.csZenith.Name = "csZenith";
            this.csZenith.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csZenith.UpdateInterval = 100;
            this.csZenith.ValueChanged += new System.EventHandler(this.csSunNorth_ValueChanged);
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // LWZenith
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.csZenith);
            this.Controls.Add(this.label47);
            this.Name = "LWZenith";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomSliderControl csZenith;
        private System.Windows.Forms.Label label47;
    }
}
