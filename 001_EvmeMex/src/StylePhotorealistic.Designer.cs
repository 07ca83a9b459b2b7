namespace EvmeMex
{
    partial class StylePhotorealistic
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StylePhotorealistic));
            this.tbStyles = new System.Windows.Forms.TabControl();
            this.tbGeneral = new System.Windows.Forms.TabPage();
            this.csMinTransmissionRayContribution = new CustomSliderControl();
            this.csMinReflectionRayContribution = new CustomSliderControl();
            this.cbReflection = new System.Windows.Forms.CheckBox();
            this.csMaxTransmissionBounces = new CustomSliderControl();
            this.cbTransparency = new System.Windows.Forms.CheckBox();
            this.cbAdvancedAA = new System.Windows.Forms.CheckBox();
            this.csAAOversampling = new CustomSliderControl();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.csMinRayContribution = new CustomSliderControl();
            this.csMaxReflection = new CustomSliderControl();
            this.csMaxRayBounces = new CustomSliderControl();
            this.tbQuality = new System.Windows.Forms.TabPage();
            this.quality1 = new quality();
            this.tbToneBalance = new System.Windows.Forms.TabPage();
            this.toneMapper1 = new ToneMapper();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tbStyles.SuspendLayout();
            this.tbGeneral.SuspendLayout();
            this.tbQuality.SuspendLayout();
            this.tbToneBalance.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbStyles
            // 
            this.tbStyles.Controls.Add(this.tbGeneral);
            this.tbStyles.Controls.Add(this.tbQuality);
            this.tbStyles.Controls.Add(this.tbToneBalance);
            resources.ApplyResources(this.tbStyles, "tbStyles");
            this.tbStyles.Name = "tbStyles";
            this.tbStyles.SelectedIndex = 0;
            // 
            // tbGeneral
            // 
            this.tbGeneral.BackColor = System.Drawing.SystemColors.Control;
            this.tbGeneral.Controls.Add(this.csMinTransmissionRayContribution);
            this.tbGeneral.Controls.Add(this.csMinReflectionRayContribution);
            this.tbGeneral.Controls.Add(this.cbReflection);
            this.tbGeneral.Controls.Add(this.csMaxTransmissionBounces);
            this.tbGeneral.Controls.Add(this.cbTransparency);
            this.tbGeneral.Controls.Add(this.cbAdvancedAA);
            this.tbGeneral.Controls.Add(this.csAAOversampling);
            this.tbGeneral.Controls.Add(this.label46);
            this.tbGeneral.Controls.Add(this.label45);
            this.tbGeneral.Controls.Add(this.label47);
            this.tbGeneral.Controls.Add(this.label48);
            this.tbGeneral.Controls.Add(this.label49);
            this.tbGeneral.Controls.Add(this.label50);
            this.tbGeneral.Controls.Add(this.csMinRayContribution);
            this.tbGeneral.Controls.Add(this.csMaxReflection);
            this.tbGeneral.Controls.Add(this.csMaxRayBounces);
            resources.ApplyResources(this.tbGeneral, "tbGeneral");
            this.tbGeneral.Name = "tbGeneral";
            // 
            // csMinTransmissionRayContribution
            // 
            resources.ApplyResources(this.csMinTransmissionRayContribution, "csMinTransmissionRayContribution");
            this.csMinTransmissionRayContribution.decimalPlaces = 2;
            this.csMinTransmissionRayContribution.InstantChange = true;
            this.csMinTransmissionRayContribution.Max = 10;
            this.csMinTransmissionRayContribution.Min = new decimal(new int[] { 2, 0, 0, 0 });
            this.csMinTransmissionRayContribution.Name = "csMinTransmissionRayContribution";
            this.csMinTransmissionRayContribution.Step = new decimal(new int[] { 1, 0, 0, 65536 });
            this.csMinTransmissionRayContribution.UpdateInterval = 200;
            this.csMinTransmissionRayContribution.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csMinReflectionRayContribution
            // 
            resources.ApplyResources(this.csMinReflectionRayContribution, "csMinReflectionRayContribution");
            this.csMinReflectionRayContribution.decimalPlaces = 2;
            this.csMinReflectionRayContribution.InstantChange = true;
            this.csMinReflectionRayContribution.Max = 10;
            this.csMinReflectionRayContribution.Min = new decimal(new int[] { 2, 0, 0, 0 });
            this.csMinReflectionRayContribution.Name = "csMinReflectionRayContribution";
            this.csMinReflectionRayContribution.Step = new decimal(new int[] { 1, 0, 0, 65536 });
            this.csMinReflectionRayContribution.UpdateInterval = 200;
            this.csMinReflectionRayContribution.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbReflection
            // 
            resources.ApplyResources(this.cbReflection, "cbReflection");
            this.cbReflection.Name = "cbReflection";
            this.cbReflection.UseVisualStyleBackColor = true;
            this.cbReflection.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csMaxTransmissionBounces
            // 
            resources.ApplyResources(this.csMaxTransmissionBounces, "csMaxTransmissionBounces");
            this.csMaxTransmissionBounces.decimalPlaces = 0;
            this.csMaxTransmissionBounces.InstantChange = true;
            this.csMaxTransmissionBounces.Max = 16;
            this.csMaxTransmissionBounces.Min = new decimal(new int[] { 3, 0, 0, 0 });
            this.csMaxTransmissionBounces.Name = "csMaxTransmissionBounces";
            this.csMaxTransmissionBounces.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.csMaxTransmissionBounces.UpdateInterval = 200;
            this.csMaxTransmissionBounces.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbTransparency
            // 
            resources.ApplyResources(this.cbTransparency, "cbTransparency");
            this.cbTransparency.Name = "cbTransparency";
            this.cbTransparency.UseVisualStyleBackColor = true;
            this.cbTransparency.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbAdvancedAA
            // 
            resources.ApplyResources(this.cbAdvancedAA, "cbAdvancedAA");
            this.cbAdvancedAA.Name = "cbAdvancedAA";
            this.cbAdvancedAA.UseVisualStyleBackColor = true;
            this.cbAdvancedAA.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csAAOversampling
            // 
            resources.ApplyResources(this.csAAOversampling, "csAAOversampling");
            this.csAAOversampling.decimalPlaces = 0;
            this.csAAOversampling.InstantChange = false;
            this.csAAOversampling.Max = 2;
            this.csAAOversampling.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.csAAOversampling.Name = "csAAOversampling";
            this.csAAOversampling.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.csAAOversampling.UpdateInterval = 400;
            this.csAAOversampling.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label47 to label50: the captions of the reflection and transparency sliders
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // csMinRayContribution
            // 
            resources.ApplyResources(this.csMinRayContribution, "csMinRayContribution");
            this.csMinRayContribution.decimalPlaces = 2;
            this.csMinRayContribution.InstantChange = true;
            this.csMinRayContribution.Max = 10;
            this.csMinRayContribution.Min = new decimal(new int[] { 2, 0, 0, 0 });
            this.csMinRayContribution.Name = "csMinRayContribution";
            this.csMinRayContribution.Step = new decimal(new int[] { 1, 0, 0, 65536 });
            this.csMinRayContribution.UpdateInterval = 200;
            this.csMinRayContribution.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csMaxReflection
            // 
            resources.ApplyResources(this.csMaxReflection, "csMaxReflection");
            this.csMaxReflection.decimalPlaces = 0;
            this.csMaxReflection.InstantChange = true;
            this.csMaxReflection.Max = 16;
            this.csMaxReflection.Min = new decimal(new int[] { 3, 0, 0, 0 });
            this.csMaxReflection.Name = "csMaxReflection";
            this.csMaxReflection.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.csMaxReflection.UpdateInterval = 200;
            this.csMaxReflection.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csMaxRayBounces
            // 
            resources.ApplyResources(this.csMaxRayBounces, "csMaxRayBounces");
            this.csMaxRayBounces.decimalPlaces = 0;
            this.csMaxRayBounces.InstantChange = true;
            this.csMaxRayBounces.Max = 16;
            this.csMaxRayBounces.Min = new decimal(new int[] { 3, 0, 0, 0 });
            this.csMaxRayBounces.Name = "csMaxRayBounces";
            this.csMaxRayBounces.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.csMaxRayBounces.UpdateInterval = 200;
            this.csMaxRayBounces.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // tbQuality
            // 
            this.tbQuality.BackColor = System.Drawing.SystemColors.Control;
            this.tbQuality.Controls.Add(this.quality1);
            resources.ApplyResources(this.tbQuality, "tbQuality");
            this.tbQuality.Name = "tbQuality";
            // 
            // quality1
            // 
            resources.ApplyResources(this.quality1, "quality1");
            this.quality1.Name = "quality1";
            this.quality1.XmlID = "\\quality";
            // 
            // tbToneBalance
            // 
            this.tbToneBalance.BackColor = System.Drawing.SystemColors.Control;
            this.tbToneBalance.Controls.Add(this.toneMapper1);
            resources.ApplyResources(this.tbToneBalance, "tbToneBalance");
            this.tbToneBalance.Name = "tbToneBalance";
            // 
            // toneMapper1
            // 
            resources.ApplyResources(this.toneMapper1, "toneMapper1");
            this.toneMapper1.Name = "toneMapper1";
            this.toneMapper1.XmlID = "\\tonemap";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // StylePhotorealistic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.tbStyles);
            this.Name = "StylePhotorealistic";
            this.tbStyles.ResumeLayout(false);
            this.tbGeneral.ResumeLayout(false);
            this.tbGeneral.PerformLayout();
            this.tbQuality.ResumeLayout(false);
            this.tbQuality.PerformLayout();
            this.tbToneBalance.ResumeLayout(false);
            this.tbToneBalance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tbStyles;
        private System.Windows.Forms.TabPage tbGeneral;
        private System.Windows.Forms.TabPage tbQuality;
        private CustomSliderControl csAAOversampling;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.CheckBox cbReflection;
        private System.Windows.Forms.CheckBox cbTransparency;
        private CustomSliderControl csMinRayContribution;
        private CustomSliderControl csMaxRayBounces;
        private CustomSliderControl csMaxReflection;
        private System.Windows.Forms.TabPage tbToneBalance;
        private ToneMapper toneMapper1;
        private quality quality1;
        private System.Windows.Forms.CheckBox cbAdvancedAA;
        private CustomSliderControl csMinTransmissionRayContribution;
        private CustomSliderControl csMinReflectionRayContribution;
        private CustomSliderControl csMaxTransmissionBounces;
        private System.Windows.Forms.TextBox txtName;
    }
}
