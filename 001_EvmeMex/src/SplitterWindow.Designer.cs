namespace EvmeMex
{
    partial class SplitterWindow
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
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitterWindow));
            this.NSSplitter = new ResizablePanel();
            this.WCSplitter = new ResizablePanel();
            this.WestPanel = new System.Windows.Forms.Panel();
            this.CESplitter = new ResizablePanel();
            this.CenterPanel = new System.Windows.Forms.Panel();
            this.EastPanel = new System.Windows.Forms.Panel();
            this.SouthPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.NSSplitter)).BeginInit();
            this.NSSplitter.Panel1.SuspendLayout();
            this.NSSplitter.Panel2.SuspendLayout();
            this.NSSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WCSplitter)).BeginInit();
            this.WCSplitter.Panel1.SuspendLayout();
            this.WCSplitter.Panel2.SuspendLayout();
            this.WCSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CESplitter)).BeginInit();
            this.CESplitter.Panel1.SuspendLayout();
            this.CESplitter.Panel2.SuspendLayout();
            this.CESplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // NSSplitter
            // 
            resources.ApplyResources(this.NSSplitter, "NSSplitter");
            this.NSSplitter.fixedPrimary = false;
            this.NSSplitter.Name = "NSSplitter";
            // 
            // NSSplitter.Panel1
            // 
            this.NSSplitter.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.NSSplitter.Panel1.Controls.Add(this.WCSplitter);
            // 
            // NSSplitter.Panel2
            // 
            this.NSSplitter.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.NSSplitter.Panel2.Controls.Add(this.SouthPanel);
            // 
            // WCSplitter
            // 
            resources.ApplyResources(this.WCSplitter, "WCSplitter");
            this.WCSplitter.fixedPrimary = false;
            this.WCSplitter.Name = "WCSplitter";
            // 
            // WCSplitter.Panel1
            // 
            this.WCSplitter.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.WCSplitter.Panel1.Controls.Add(this.WestPanel);
            // 
            // WCSplitter.Panel2
            // 
            this.WCSplitter.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.WCSplitter.Panel2.Controls.Add(this.CESplitter);
            // 
            // WestPanel
            // 
            resources.ApplyResources(this.WestPanel, "WestPanel");
            this.WestPanel.Name = "WestPanel";
            // 
            // CESplitter
            // 
            this.CESplitter.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.CESplitter, "CESplitter");
            this.CESplitter.fixedPrimary = false;
            this.CESplitter.Name = "CESplitter";
            // 
            // CESplitter.Panel1
            // 
            this.CESplitter.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.CESplitter.Panel1.Controls.Add(this.CenterPanel);
            // 
            // CESplitter.Panel2
            // 
            this.CESplitter.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.CESplitter.Panel2.Controls.Add(this.EastPanel);
            // 
            // CenterPanel
            // 
            resources.ApplyResources(this.CenterPanel, "CenterPanel");
            this.CenterPanel.Name = "CenterPanel";
            this.CenterPanel.SizeChanged += new System.EventHandler(this.CenterPanel_SizeChanged);
            this.CenterPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.CenterPanel_Paint);
            this.CenterPanel.Leave += new System.EventHandler(this.CenterPanel_Leave);
            this.CenterPanel.MouseCaptureChanged += new System.EventHandler(this.CenterPanel_MouseCaptureChanged);
            this.CenterPanel.MouseLeave += new System.EventHandler(this.CenterPanel_MouseLeave);
            this.CenterPanel.Move += new System.EventHandler(this.CenterPanel_Move);
            this.CenterPanel.Resize += new System.EventHandler(this.CenterPanel_Resize);
            this.CenterPanel.Validating += new System.ComponentModel.CancelEventHandler(this.CenterPanel_Validating);
            this.CenterPanel.Validated += new System.EventHandler(this.CenterPanel_Validated);
            // 
            // EastPanel
            // 
            resources.ApplyResources(this.EastPanel, "EastPanel");
            this.EastPanel.Name = "EastPanel";
            // 
            // SouthPanel
            // 
            resources.ApplyResources(this.SouthPanel, "SouthPanel");
            this.SouthPanel.Name = "SouthPanel";
            // 
            // SplitterWindow
            // 
            this.Controls.Add(this.NSSplitter);
            this.Name = "SplitterWindow";
            resources.ApplyResources(this, "$this");
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.splitterframe_Paint);
            this.Leave += new System.EventHandler(this.SplitterWindow_Leave);
            this.MouseLeave += new System.EventHandler(this.SplitterWindow_MouseLeave);
            this.Move += new System.EventHandler(this.splitterframe_Move);
            this.Resize += new System.EventHandler(this.splitterframe_Resize);
            this.NSSplitter.Panel1.ResumeLayout(false);
            this.NSSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NSSplitter)).EndInit();
            this.NSSplitter.ResumeLayout(false);
            this.WCSplitter.Panel1.ResumeLayout(false);
            this.WCSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WCSplitter)).EndInit();
            this.WCSplitter.ResumeLayout(false);
            this.CESplitter.Panel1.ResumeLayout(false);
            this.CESplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CESplitter)).EndInit();
            this.CESplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ResizablePanel NSSplitter;
        private ResizablePanel WCSplitter;
        private System.Windows.Forms.Panel WestPanel;
        private ResizablePanel CESplitter;
        private System.Windows.Forms.Panel CenterPanel;
        private System.Windows.Forms.Panel EastPanel;
        private System.Windows.Forms.Panel SouthPanel;
    }
}
