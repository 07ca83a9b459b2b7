namespace EvmeMex
{
	partial class GMap
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tbLayout;
		private System.Windows.Forms.WebBrowser browser;
		private System.Windows.Forms.FlowLayoutPanel layout;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMap));
			
			this.tbLayout = new System.Windows.Forms.TableLayoutPanel();
			this.browser = new System.Windows.Forms.WebBrowser();
			this.layout = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tbLayout.SuspendLayout();
			this.layout.SuspendLayout();
			this.SuspendLayout();
			
			// 
			// tbLayout
			// 
			resources.ApplyResources(this.tbLayout, "tbLayout");
			this.tbLayout.Controls.Add(this.browser, 0, 0);
			this.tbLayout.Controls.Add(this.layout, 0, 1);
			this.tbLayout.Name = "tbLayout";
			// 
			// browser
			// 
			resources.ApplyResources(this.browser, "browser");
			this.browser.Name = "browser";
			this.browser.DocumentCompleted += this.browser_DocumentCompleted;
			// 
			// layout
			// 
			this.layout.Controls.Add(this.btnOK);
			this.layout.Controls.Add(this.btnCancel);
			
			this.layout.Cursor = System.Windows.Forms.Cursors.Arrow;
			
			resources.ApplyResources(this.layout, "layout");
			this.layout.Name = "layout";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.btnOK_Click;
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += this.btnCancel_Click;

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbLayout);
			this.Name = "GMap";
			this.tbLayout.ResumeLayout(false);
			this.layout.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
