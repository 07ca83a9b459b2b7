namespace EvmeMex
{
	using System.Windows.Forms;

	partial class CustomSliderControl
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel layout;
		private NumericUpDown nudCustom;
		private TrackBar tbCustom;
		private Timer timValueChanged;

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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSliderControl));

			layout = new TableLayoutPanel();
			nudCustom = new NumericUpDown();
			tbCustom = new TrackBar();
			timValueChanged = new Timer(components);
			layout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCustom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCustom)).BeginInit();
			this.SuspendLayout();

			// 
			// layout
			// 
			resources.ApplyResources(layout, "layout");
			layout.Controls.Add(this.nudCustom, 0, 0);
			layout.Controls.Add(this.tbCustom, 0, 0);
			layout.Name = "layout";
			// 
			// nudCustom
			// 
			resources.ApplyResources(nudCustom, "nudCustom");
			nudCustom.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			nudCustom.Name = "nudCustom";
			nudCustom.ValueChanged += nudCustom_ValueChanged;
			nudCustom.KeyUp += nudCustom_KeyUp;
			// 
			// tbCustom
			// 
			resources.ApplyResources(tbCustom, "tbCustom");
			tbCustom.Maximum = 255;
			tbCustom.Name = "tbCustom";
			tbCustom.TabStop = false;
			tbCustom.TickStyle = TickStyle.None;
			tbCustom.ValueChanged += tbCustom_ValueChanged;
			tbCustom.MouseUp += tbCustom_MouseUp;
			// 
			// timValueChanged
			// 
			timValueChanged.Tick += timValueChanged_Tick;
			// 
			// CustomSliderControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.layout);
			this.Name = "CustomSliderControl";
			
			layout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudCustom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCustom)).EndInit();
			
			this.ResumeLayout(false);
		}
	}
}
