namespace EvmeMex
{
    partial class RealTimeSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealTimeSettings));
            this.rbHiddenGPU = new System.Windows.Forms.RadioButton();
            this.rbGeometryDefault = new System.Windows.Forms.RadioButton();
            this.rbTexturedGPU = new System.Windows.Forms.RadioButton();
            this.rbTexturedCPU = new System.Windows.Forms.RadioButton();
            this.cbRealtimeShaded = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbTexturedCPU2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rtpower1 = new rtpower();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbHiddenGPU
            // 
            this.rbHiddenGPU.Image = global::EvmeMex.Properties.Resources.hidden_lines;
            resources.ApplyResources(this.rbHiddenGPU, "rbHiddenGPU");
            this.rbHiddenGPU.Name = "rbHiddenGPU";
            this.rbHiddenGPU.TabStop = true;
            this.rbHiddenGPU.UseVisualStyleBackColor = true;
            // 
            // rbGeometryDefault
            // 
            this.rbGeometryDefault.Image = global::EvmeMex.Properties.Resources.geometry_colors;
            resources.ApplyResources(this.rbGeometryDefault, "rbGeometryDefault");
            this.rbGeometryDefault.Name = "rbGeometryDefault";
            this.rbGeometryDefault.TabStop = true;
            this.rbGeometryDefault.UseVisualStyleBackColor = true;
            // 
            // rbTexturedGPU
            // 
            this.rbTexturedGPU.Image = global::EvmeMex.Properties.Resources.opengl;
            resources.ApplyResources(this.rbTexturedGPU, "rbTexturedGPU");
            this.rbTexturedGPU.Name = "rbTexturedGPU";
            this.rbTexturedGPU.TabStop = true;
            this.rbTexturedGPU.UseVisualStyleBackColor = true;
            // 
            // rbTexturedCPU
            // 
            this.rbTexturedCPU.Image = global::EvmeMex.Properties.Resources.CPU_fast;
            resources.ApplyResources(this.rbTexturedCPU, "rbTexturedCPU");
            this.rbTexturedCPU.Name = "rbTexturedCPU";
            this.rbTexturedCPU.TabStop = true;
            this.rbTexturedCPU.UseVisualStyleBackColor = true;
            // 
            // cbRealtimeShaded
            // 
            resources.ApplyResources(this.cbRealtimeShaded, "cbRealtimeShaded");
            this.cbRealtimeShaded.Image = global::EvmeMex.Properties.Resources.opengl_cont;
            this.cbRealtimeShaded.Name = "cbRealtimeShaded";
            this.cbRealtimeShaded.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // rbTexturedCPU2
            // 
            this.rbTexturedCPU2.Image = global::EvmeMex.Properties.Resources.CPU_accurate;
            resources.ApplyResources(this.rbTexturedCPU2, "rbTexturedCPU2");
            this.rbTexturedCPU2.Name = "rbTexturedCPU2";
            this.rbTexturedCPU2.TabStop = true;
            this.rbTexturedCPU2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbTexturedGPU);
            this.groupBox1.Controls.Add(this.rbTexturedCPU2);
            this.groupBox1.Controls.Add(this.rbTexturedCPU);
            this.groupBox1.Controls.Add(this.cbRealtimeShaded);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbGeometryDefault);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbHiddenGPU);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rtpower1
            // 
            resources.ApplyResources(this.rtpower1, "rtpower1");
            this.rtpower1.LWHANDLE = 0;
            this.rtpower1.Name = "rtpower1";
            // 
            // RealTimeSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtpower1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RealTimeSettings";
            this.Load += new System.EventHandler(this.RealTimeSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rbHiddenGPU;
        private System.Windows.Forms.RadioButton rbGeometryDefault;
        private System.Windows.Forms.RadioButton rbTexturedCPU;
        private System.Windows.Forms.RadioButton rbTexturedGPU;
        private System.Windows.Forms.CheckBox cbRealtimeShaded;
        private System.Windows.Forms.Button btnOK;
        private rtpower rtpower1;
        private System.Windows.Forms.RadioButton rbTexturedCPU2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
