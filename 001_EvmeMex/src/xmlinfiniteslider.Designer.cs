namespace EvmeMex
{
    partial class xmlinfiniteslider
    {
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private decimal maxStep = 5;
        private const int timerUpdate = 200;
        private const int trackerPrecision = 1000;
        private const int exponentialRate = 100;
        private decimal maxValue;
        private decimal minValue;

        private System.Windows.Forms.Label lbint1;
        private System.Windows.Forms.TrackBar tbar;
        private System.Windows.Forms.NumericUpDown nud;

        private int m_lwhandle;
        private arctype m_data;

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
            this.lbint1 = new System.Windows.Forms.Label();
            this.tbar = new System.Windows.Forms.TrackBar();
            this.nud = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.tbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud)).BeginInit();
            this.SuspendLayout();
            // 
            // lbint1
            // 
            this.lbint1.AutoSize = true;
            this.lbint1.Location = new System.Drawing.Point(159, 4);
            this.lbint1.Margin = new System.Windows.Forms.Padding(0);
            this.lbint1.Name = "lbint1";
            this.lbint1.Size = new System.Drawing.Size(33, 13);
            this.lbint1.TabIndex = 13;
            this.lbint1.Text = "Label";
            // 
            // tbar
            // 
            this.tbar.AutoSize = false;
            this.tbar.Location = new System.Drawing.Point(0, 0);
            this.tbar.Margin = new System.Windows.Forms.Padding(0);
            this.tbar.Maximum = 1000;
            this.tbar.Minimum = -1000;
            this.tbar.Name = "tbar";
            this.tbar.Size = new System.Drawing.Size(100, 21);
            this.tbar.TabIndex = 1;
            this.tbar.TabStop = false;
            this.tbar.TickFrequency = 1000;
            this.tbar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbar_KeyUp);
            this.tbar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbar_MouseUp_1);
            // 
            // nud
            // 
            this.nud.Location = new System.Drawing.Point(96, 1);
            this.nud.Margin = new System.Windows.Forms.Padding(0);
            this.nud.Name = "nud";
            this.nud.Size = new System.Drawing.Size(60, 20);
            this.nud.TabIndex = 2;
            this.nud.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nud_KeyUp);
            this.nud.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nud_MouseUp);
            // 
            // xmlinfiniteslider
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.nud);
            this.Controls.Add(this.lbint1);
            this.Controls.Add(this.tbar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "xmlinfiniteslider";
            this.Size = new System.Drawing.Size(192, 21);
            this.Load += new System.EventHandler(this.xmlinfiniteslider_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
