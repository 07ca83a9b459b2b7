
/*
 * Builds the lighting panel's controls: one group box holding a colour picker, power slider, check
 * box and label for each of the camera and ambient lights. Every picker, slider and check box is
 * wired to the one shared ValueChanged handler.
 */
namespace EvmeMex
{
    partial class AdditionalLighting
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only on an explicit dispose (disposing true), then
        /// lets the base UserControl release its own resources.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalLighting));
            this.gpAdditionalLighting = new System.Windows.Forms.GroupBox();
            this.xpAmbientColour = new xmlcolorpicker2();
            this.xpCameraColour = new xmlcolorpicker2();
            this.cAmbientPower = new CustomSliderControl();
            this.cCameraPower = new CustomSliderControl();
            this.chkCamera = new System.Windows.Forms.CheckBox();
            this.lblCameraPower = new System.Windows.Forms.Label();
            this.chkAmbient = new System.Windows.Forms.CheckBox();
            this.lblAmbientPower = new System.Windows.Forms.Label();
            this.gpAdditionalLighting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpAdditionalLighting
            // 
            this.gpAdditionalLighting.Controls.Add(this.xpAmbientColour);
            this.gpAdditionalLighting.Controls.Add(this.xpCameraColour);
            this.gpAdditionalLighting.Controls.Add(this.cAmbientPower);
            this.gpAdditionalLighting.Controls.Add(this.cCameraPower);
            this.gpAdditionalLighting.Controls.Add(this.chkCamera);
            this.gpAdditionalLighting.Controls.Add(this.lblCameraPower);
            this.gpAdditionalLighting.Controls.Add(this.chkAmbient);
            this.gpAdditionalLighting.Controls.Add(this.lblAmbientPower);
            resources.ApplyResources(this.gpAdditionalLighting, "gpAdditionalLighting");
            this.gpAdditionalLighting.Name = "gpAdditionalLighting";
            this.gpAdditionalLighting.TabStop = false;
            // 
            // xpAmbientColour
            // 
            resources.ApplyResources(this.xpAmbientColour, "xpAmbientColour");
            this.xpAmbientColour.Description = "Color";
            this.xpAmbientColour.Name = "xpAmbientColour";
            this.xpAmbientColour.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // xpCameraColour
            // 
            resources.ApplyResources(this.xpCameraColour, "xpCameraColour");
            this.xpCameraColour.Description = "Color";
            this.xpCameraColour.Name = "xpCameraColour";
            this.xpCameraColour.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cAmbientPower
            // 
            resources.ApplyResources(this.cAmbientPower, "cAmbientPower");
            this.cAmbientPower.decimalPlaces = 2;
            this.cAmbientPower.InstantChange = false;
            this.cAmbientPower.Max = 10;
            this.cAmbientPower.Min = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.cAmbientPower.Name = "cAmbientPower";
            this.cAmbientPower.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cAmbientPower.UpdateInterval = 100;
            this.cAmbientPower.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cCameraPower
            // 
            resources.ApplyResources(this.cCameraPower, "cCameraPower");
            this.cCameraPower.decimalPlaces = 2;
            this.cCameraPower.InstantChange = false;
            this.cCameraPower.Max = 10;
            this.cCameraPower.Min = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.cCameraPower.Name = "cCameraPower";
            this.cCameraPower.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cCameraPower.UpdateInterval = 100;
            this.cCameraPower.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // chkCamera
            // 
            resources.ApplyResources(this.chkCamera, "chkCamera");
            this.chkCamera.Name = "chkCamera";
            this.chkCamera.UseVisualStyleBackColor = true;
            this.chkCamera.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblCameraPower
            // 
            resources.ApplyResources(this.lblCameraPower, "lblCameraPower");
            this.lblCameraPower.Name = "lblCameraPower";
            // 
            // chkAmbient
            // 
            resources.ApplyResources(this.chkAmbient, "chkAmbient");
            this.chkAmbient.Name = "chkAmbient";
            this.chkAmbient.UseVisualStyleBackColor = true;
            this.chkAmbient.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblAmbientPower
            // 
            resources.ApplyResources(this.lblAmbientPower, "lblAmbientPower");
            this.lblAmbientPower.Name = "lblAmbientPower";
            // 
            // AdditionalLighting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpAdditionalLighting);
            this.Name = "AdditionalLighting";
            this.gpAdditionalLighting.ResumeLayout(false);
            this.gpAdditionalLighting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gpAdditionalLighting;
        private xmlcolorpicker2 xpAmbientColour;
        private xmlcolorpicker2 xpCameraColour;
        private CustomSliderControl cAmbientPower;
        private CustomSliderControl cCameraPower;
        private System.Windows.Forms.CheckBox chkCamera;
        private System.Windows.Forms.Label lblCameraPower;
        private System.Windows.Forms.CheckBox chkAmbient;
        private System.Windows.Forms.Label lblAmbientPower;
    }
}
