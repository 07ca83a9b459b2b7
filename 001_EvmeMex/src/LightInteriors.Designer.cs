namespace EvmeMex
{
    partial class LightInteriors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightInteriors));
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.ctrlSun = new LightController();
            this.LightsNorthControl1 = new LightsNorthControl();
            this.lightsTimeCtrl1 = new LightsTimeCtrl();
            this.lightsSunShadow1 = new LightsSunShadow();
            this.lightSky1 = new LightSky();
            this.additionalLighting1 = new AdditionalLighting();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.ctrlSun);
            this.groupBox8.Controls.Add(this.LightsNorthControl1);
            this.groupBox8.Controls.Add(this.lightsTimeCtrl1);
            this.groupBox8.Controls.Add(this.lightsSunShadow1);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // ctrlSun
            // 
            resources.ApplyResources(this.ctrlSun, "ctrlSun");
            this.ctrlSun.Name = "ctrlSun";
            this.ctrlSun.XmlID = "light/interiors/sunsettings";
            this.ctrlSun.LightEnabledChanged += new System.EventHandler(this.LightEnabledChanged);
            // 
            // LightsNorthControl1
            // 
            resources.ApplyResources(this.LightsNorthControl1, "LightsNorthControl1");
            this.LightsNorthControl1.Name = "LightsNorthControl1";
            this.LightsNorthControl1.XmlID = "light/interiors/north";
            // 
            // lightsTimeCtrl1
            // 
            resources.ApplyResources(this.lightsTimeCtrl1, "lightsTimeCtrl1");
            this.lightsTimeCtrl1.Name = "lightsTimeCtrl1";
            this.lightsTimeCtrl1.XmlID = "light/interiors/timectrl";
            // 
            // lightsSunShadow1
            // 
            resources.ApplyResources(this.lightsSunShadow1, "lightsSunShadow1");
            this.lightsSunShadow1.Name = "lightsSunShadow1";
            this.lightsSunShadow1.XmlID = "light/interiors/sunshadow";
            // 
            // lightSky1
            // 
            resources.ApplyResources(this.lightSky1, "lightSky1");
            this.lightSky1.Name = "lightSky1";
            this.lightSky1.XmlID = "light/interiors/sky";
            this.lightSky1.Sky_CheckedChanged += new System.EventHandler(this.LightEnabledChanged);
            // 
            // additionalLighting1
            // 
            resources.ApplyResources(this.additionalLighting1, "additionalLighting1");
            this.additionalLighting1.Name = "additionalLighting1";
            this.additionalLighting1.XmlID = "light/interiors/additionallighting";
            this.additionalLighting1.Lights_CheckedChanged += new System.EventHandler(this.LightEnabledChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // LightInteriors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.additionalLighting1);
            this.Controls.Add(this.lightSky1);
            this.Controls.Add(this.groupBox8);
            this.Name = "LightInteriors";
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox8;
        private LightsTimeCtrl lightsTimeCtrl1;
        public LightSky lightSky1;
        private LightsSunShadow lightsSunShadow1;
        private LightsNorthControl LightsNorthControl1;
        private AdditionalLighting additionalLighting1;
        private LightController ctrlSun;
        private System.Windows.Forms.TextBox txtName;
    }
}
