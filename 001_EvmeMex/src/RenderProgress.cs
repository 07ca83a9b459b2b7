#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

#endregion

namespace EvmeMex
{
	/// <summary>
	/// Displays progress bar.
	/// </summary>
	/// 
	public class RenderProgress : System.Windows.Forms.UserControl
	{
		
		#region Fields

		/// <summary>
		/// Starts outside any real percentage so the first tick is never treated as unchanged.
		/// </summary>
		double oldprecent = -1.0;
        /// <summary>
        /// Scales a percentage onto the bar's maximum of 1,000,000: 37.5 percent becomes 375000,
        /// and 100 becomes 1000000.
        /// </summary>
        double renderaccuracy = 10000.0f;
		
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so UpdateProgress can set the bar and
		/// cursor directly.
		/// </summary>
		System.Windows.Forms.Timer aTimer = new System.Windows.Forms.Timer();

        #endregion
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar progressBar1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				aTimer.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenderProgress));
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.BackColor = System.Drawing.Color.White;
			this.progressBar1.ForeColor = System.Drawing.Color.Orange;
			this.progressBar1.Maximum = 1000000;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Step = 1;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.progressBar1_PreviewKeyDown);
			// 
			// RenderProgress
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.progressBar1);
			this.Name = "RenderProgress";
			this.Load += new System.EventHandler(this.RenderProgress_Load);
			this.ResumeLayout(false);
		}

		#region Construction

		/// <summary>
		/// Default constructor
		/// </summary>
		public RenderProgress()
		{

			InitializeComponent();
			
			CurrentPercent = 0;
			progressBar1.Size = this.Size;
		}

		#endregion

		/// <summary>
		/// Indicates that the rendering process has finished.
		/// </summary>
		public event EventHandler RenderComplete;

		#region Properties
		
		/// <summary>
		/// Sets the current percentage complete.
		/// </summary>
		public double CurrentPercent { get; set; }

		#endregion

		
		#region Handlers

		/// <summary>
		/// Updates the progress bar.
		/// </summary>
		/// <param name="myObject"></param>
		/// <param name="myEventArgs"></param>
		private void UpdateProgress(
			Object myObject, 
			EventArgs myEventArgs) 
		{
			// Ticks with no new value do nothing, so a completion code is acted on only once.
			if (CurrentPercent == oldprecent)
			{
				return;
			}
			else
			{
				oldprecent = CurrentPercent;
			}

			if (CurrentPercent > 0 && CurrentPercent <= 100)
			{
				if (System.Windows.Forms.Application.UseWaitCursor == false)
				{
					System.Windows.Forms.Application.UseWaitCursor = true;
				}
				progressBar1.Value = (int) (CurrentPercent * renderaccuracy);
				
			}
			// 101 signals a finished render: fill the bar, clear the wait cursor, stop polling and
			// raise RenderComplete.
			if (CurrentPercent == 101)
			{
				progressBar1.Value = (int) (100.0 * renderaccuracy);

				if (System.Windows.Forms.Application.UseWaitCursor == true)
				{
					System.Windows.Forms.Application.UseWaitCursor = false;
				}
				aTimer.Stop();
				if (RenderComplete != null)
				{
					RenderComplete(this, EventArgs.Empty);
				}
			}
			// 102 ends polling and clears the cursor without filling the bar or raising
			// RenderComplete.
			if (CurrentPercent == 102)
			{
				if (System.Windows.Forms.Application.UseWaitCursor == true)
				{
					System.Windows.Forms.Application.UseWaitCursor = false;
				}
				aTimer.Stop();
			}

			
		}


		/// <summary>
		/// Intializes the timer
		/// </summary>
		private void RenderProgress_Load(object sender, EventArgs e)
		{
			// Assign the delegate to be notified on tick
			aTimer.Tick +=new EventHandler(UpdateProgress);

			// Set the interval for the timer to 10 milliseconds.
			aTimer.Interval= 10; 
			aTimer.Start();
		}

		#endregion

		/// <summary>
		/// Ignores key presses on the progress bar.
		/// </summary>
		private void progressBar1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
		}
	}
}
