
/*
 * Builds the exterior lighting panel: a group box with sun, sun shadow, north and time controls,
 * plus a sky control and a read-only name box. Each child gets a fixed XmlID path, and only the
 * sun control's LightEnabledChanged is handled.
 */
namespace EvmeMex
{
    partial class LightsExteriors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightsExteriors));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ctrlSun = new LightController();
            this.LightsNorthControl1 = new LightsNorthControl();
            this.lightsSunShadow1 = new LightsSunShadow();
            this.lightsTimeCtrl1 = new LightsTimeCtrl();
            this.lightSky1 = new LightSky();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ctrlSun);
            this.groupBox5.Controls.Add(this.LightsNorthControl1);
            this.groupBox5.Controls.Add(this.lightsSunShadow1);
            this.groupBox5.Controls.Add(this.lightsTimeCtrl1);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // ctrlSun
            // 
            resources.ApplyResources(this.ctrlSun, "ctrlSun");
            this.ctrlSun.Name = "ctrlSun";
            this.ctrlSun.XmlID = "light/exteriors/sunsettings";
            this.ctrlSun.LightEnabledChanged += new System.EventHandler(this.SunSkyEnabledChanged);
            // 
            // LightsNorthControl1
            // 
            resources.ApplyResources(this.LightsNorthControl1, "LightsNorthControl1");
            this.LightsNorthControl1.Name = "LightsNorthControl1";
            this.LightsNorthControl1.XmlID = "light/exteriors/north";
            // 
            // lightsSunShadow1
            // 
            resources.ApplyResources(this.lightsSunShadow1, "lightsSunShadow1");
            this.lightsSunShadow1.Name = "lightsSunShadow1";
            this.lightsSunShadow1.XmlID = "light/exteriors/sunshadow";
            // 
            // lightsTimeCtrl1
            // 
            resources.ApplyResources(this.lightsTimeCtrl1, "lightsTimeCtrl1");
            this.lightsTimeCtrl1.Name = "lightsTimeCtrl1";
            this.lightsTimeCtrl1.XmlID = "light/exteriors/timectrl";
            // 
            // lightSky1
            // 
            resources.ApplyResources(this.lightSky1, "lightSky1");
            this.lightSky1.Name = "lightSky1";
            this.lightSky1.XmlID = "light/exteriors/sky";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // LightsExteriors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lightSky1);
            this.Controls.Add(this.groupBox5);
            this.Name = "LightsExteriors";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox5;
        private LightSky lightSky1;
        private LightsTimeCtrl lightsTimeCtrl1;
        private LightsSunShadow lightsSunShadow1;
        private LightsNorthControl LightsNorthControl1;
        private LightController ctrlSun;
        private System.Windows.Forms.TextBox txtName;
    }
}
