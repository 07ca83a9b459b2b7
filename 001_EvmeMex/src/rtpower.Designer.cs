namespace EvmeMex
{
    partial class rtpower
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private EvmeMex.CustomSliderControl csCamerapower;
        private EvmeMex.CustomSliderControl csAmbientpower;
        private EvmeMex.CustomSliderControl csSunpower;
        private System.Windows.Forms.GroupBox groupBox1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rtpower));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.csCamerapower = new EvmeMex.CustomSliderControl();
            this.csAmbientpower = new EvmeMex.CustomSliderControl();
            this.csSunpower = new EvmeMex.CustomSliderControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // csCamerapower
            // 
            resources.ApplyResources(this.csCamerapower, "csCamerapower");
            this.csCamerapower.decimalPlaces = 2;
            this.csCamerapower.InstantChange = false;
            this.csCamerapower.Max = 10;
            this.csCamerapower.Min = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csCamerapower.Name = "csCamerapower";
            this.csCamerapower.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csCamerapower.UpdateInterval = 100;
            this.csCamerapower.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csAmbientpower
            // 
            resources.ApplyResources(this.csAmbientpower, "csAmbientpower");
            this.csAmbientpower.decimalPlaces = 2;
            this.csAmbientpower.InstantChange = false;
            this.csAmbientpower.Max = 10;
            this.csAmbientpower.Min = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csAmbientpower.Name = "csAmbientpower";
            this.csAmbientpower.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csAmbientpower.UpdateInterval = 100;
            this.csAmbientpower.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csSunpower
            // 
            resources.ApplyResources(this.csSunpower, "csSunpower");
            this.csSunpower.decimalPlaces = 2;
            this.csSunpower.InstantChange = false;
            this.csSunpower.Max = 10;
            this.csSunpower.Min = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csSunpower.Name = "csSunpower";
            this.csSunpower.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.csSunpower.UpdateInterval = 100;
            this.csSunpower.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.csSunpower);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.csAmbientpower);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.csCamerapower);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rtpower
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "rtpower";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
