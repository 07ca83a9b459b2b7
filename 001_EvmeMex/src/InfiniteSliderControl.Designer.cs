using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace EvmeMex
{
    /// <summary>
    /// Sometimes the user just needs to make an awful lot of incremental changes.
    /// This control gives them a slider to hold down and be able to go on forever.
    /// </summary>
    public partial class InfiniteSliderControl : UserControl
    {

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfiniteSliderControl));
            this.layout = new System.Windows.Forms.TableLayoutPanel();
            this.nudCustom = new System.Windows.Forms.NumericUpDown();
            this.tbCustom = new System.Windows.Forms.TrackBar();
            this.timValueChanged = new System.Windows.Forms.Timer(this.components);
            this.timUpdateValues = new System.Windows.Forms.Timer(this.components);
            this.layout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustom)).BeginInit();
            this.SuspendLayout();
            // 
            // layout
            // 
            resources.ApplyResources(this.layout, "layout");
            this.layout.Controls.Add(this.nudCustom, 0, 0);
            this.layout.Controls.Add(this.tbCustom, 0, 0);
            this.layout.Name = "layout";
            // 
            // nudCustom
            // 
            resources.ApplyResources(this.nudCustom, "nudCustom");
            this.nudCustom.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCustom.Name = "nudCustom";
            this.nudCustom.ValueChanged += new System.EventHandler(this.nudCustom_ValueChanged);
            this.nudCustom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudCustom_KeyUp);
            this.nudCustom.Leave += new System.EventHandler(this.nudCustom_Leave);
            // 
            // tbCustom
            // 
            resources.ApplyResources(this.tbCustom, "tbCustom");
            this.tbCustom.Maximum = 100;
            this.tbCustom.Minimum = -100;
            this.tbCustom.Name = "tbCustom";
            this.tbCustom.TabStop = false;
            this.tbCustom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbCustom.ValueChanged += new System.EventHandler(this.tbCustom_ValueChanged);
            this.tbCustom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbCustom_MouseUp);
            // 
            // timValueChanged
            // 
            this.timValueChanged.Tick += new System.EventHandler(this.timValueChanged_Tick);
            // 
            // timUpdateValues
            // 
            this.timUpdateValues.Tick += new System.EventHandler(this.timUpdateValues_Tick);
            // 
            // InfiniteSliderControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layout);
            this.Name = "InfiniteSliderControl";
            this.layout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel layout;
        private NumericUpDown nudCustom;
        private TrackBar tbCustom;
        private Timer timValueChanged;
        private Timer timUpdateValues;
        #endregion
    }
}
