namespace EvmeMex
{
    partial class ToneMapper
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToneMapper));
            this.label113 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.csBrightness = new EvmeMex.CustomSliderControl();
            this.csShift = new EvmeMex.CustomSliderControl();
            this.csSaturation = new EvmeMex.CustomSliderControl();
            this.csContrast = new EvmeMex.CustomSliderControl();
            this.csExposure = new EvmeMex.CustomSliderControl();
            this.SuspendLayout();
            // 
            // label113
            // 
            resources.ApplyResources(this.label113, "label113");
            this.label113.Name = "label113";
            // 
            // label111
            // 
            resources.ApplyResources(this.label111, "label111");
            this.label111.Name = "label111";
            // 
            // label110
            // 
            resources.ApplyResources(this.label110, "label110");
            this.label110.Name = "label110";
            // 
            // label109
            // 
            resources.ApplyResources(this.label109, "label109");
            this.label109.Name = "label109";
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            // 
            // csBrightness
            // 
            this.csBrightness.decimalPlaces = 2;
            this.csBrightness.InstantChange = true;
            resources.ApplyResources(this.csBrightness, "csBrightness");
            this.csBrightness.Max = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csBrightness.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.csBrightness.Name = "csBrightness";
            this.csBrightness.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csBrightness.UpdateInterval = 400;
            this.csBrightness.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csShift
            // 
            this.csShift.decimalPlaces = 2;
            this.csShift.InstantChange = true;
            resources.ApplyResources(this.csShift, "csShift");
            this.csShift.Max = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csShift.Min = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.csShift.Name = "csShift";
            this.csShift.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csShift.UpdateInterval = 400;
            this.csShift.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csSaturation
            // 
            this.csSaturation.decimalPlaces = 2;
            this.csSaturation.InstantChange = true;
            resources.ApplyResources(this.csSaturation, "csSaturation");
            this.csSaturation.Max = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.csSaturation.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.csSaturation.Name = "csSaturation";
            this.csSaturation.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csSaturation.UpdateInterval = 400;
            this.csSaturation.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csContrast
            // 
            this.csContrast.decimalPlaces = 2;
            this.csContrast.InstantChange = true;
            resources.ApplyResources(this.csContrast, "csContrast");
            this.csContrast.Max = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.csContrast.Min = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.csContrast.Name = "csContrast";
            this.csContrast.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csContrast.UpdateInterval = 400;
            this.csContrast.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csExposure
            // 
            this.csExposure.decimalPlaces = 2;
            this.csExposure.InstantChange = true;
            resources.ApplyResources(this.csExposure, "csExposure");
            this.csExposure.Max = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.csExposure.Min = new decimal(new int[] {
            8,
            0,
            0,
            -2147483648});
            this.csExposure.Name = "csExposure";
            this.csExposure.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csExposure.UpdateInterval = 400;
            this.csExposure.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ToneMapper
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label113);
            this.Controls.Add(this.label111);
            this.Controls.Add(this.label110);
            this.Controls.Add(this.label109);
            this.Controls.Add(this.label108);
            this.Controls.Add(this.csBrightness);
            this.Controls.Add(this.csShift);
            this.Controls.Add(this.csSaturation);
            this.Controls.Add(this.csContrast);
            this.Controls.Add(this.csExposure);
            this.Name = "ToneMapper";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label108;
        private CustomSliderControl csBrightness;
        private CustomSliderControl csShift;
        private CustomSliderControl csSaturation;
        private CustomSliderControl csContrast;
        private CustomSliderControl csExposure;
    }
}
