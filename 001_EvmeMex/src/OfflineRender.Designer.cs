namespace EvmeMex
{
    partial class OfflineRender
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineRender));
            this.label1 = new System.Windows.Forms.Label();
            this.renderProgress1 = new EvmeMex.RenderProgress();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseWaitCursor = true;
            // 
            // renderProgress1
            // 
            resources.ApplyResources(this.renderProgress1, "renderProgress1");
            this.renderProgress1.CurrentPercent = 0D;
            this.renderProgress1.Name = "renderProgress1";
            this.renderProgress1.UseWaitCursor = true;
            this.renderProgress1.RenderComplete += new System.EventHandler(this.renderProgress1_RenderComplete);
            this.renderProgress1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.renderProgress1_PreviewKeyDown);
            // 
            // OfflineRender
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.renderProgress1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OfflineRender";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.UseWaitCursor = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OfflineRender_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OfflineRender_FormClosed);
            this.Shown += new System.EventHandler(this.OfflineRender_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RenderProgress renderProgress1;
        private System.Windows.Forms.Label label1;
    }
}
