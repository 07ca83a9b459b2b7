/*
 * A transparent overlay menu with a 3-by-4 grid of image buttons for camera direction, top view,
 * orthographic or perspective projection, render settings and a lock toggle. addClickEvent routes
 * clicks to allButtons_Click, which hides the menu and passes a CameraEventArgs naming the action
 * to the handler supplied by the caller. A cached lock flag, read from and written to
 * Globals.XmlCamera for this menu's render window camera, decides whether the camera buttons are
 * enabled and which of their enabled or disabled images are shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex {
	public class CameraMenu : AbstractTransparentMenu {
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TableLayoutPanel layoutPanel;
		private System.Windows.Forms.Button btnSouthEast;
		private System.Windows.Forms.Button btnWest;
		private System.Windows.Forms.Button btnNorth;
		private System.Windows.Forms.Button btnTopView;
		private System.Windows.Forms.Button btnSouth;
		private System.Windows.Forms.Button btnSouthWest;
		private System.Windows.Forms.Button btnNorthWest;
		private System.Windows.Forms.Button btnNorthEast;
		private System.Windows.Forms.Button btnEast;
		private System.Windows.Forms.Button btnOrtographicPerspective;
		private System.Windows.Forms.Button btnLockUnlock;
		private System.Windows.Forms.Button btnRTSettings;
		/// <summary>
		/// Local copy of the camera lock. It is refreshed from Globals.XmlCamera when the menu
		/// becomes visible or isLocked is called, and it is kept as is while XmlCamera is null.
		/// </summary>
		private bool locked = false;
		/// <summary>
		/// Receives every forwarded click. It is set only by addClickEvent, which also attaches
		/// allButtons_Click, so the dispatcher cannot run without a handler.
		/// </summary>
		private EventHandler buttonsHandler;


		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Lays out three direction columns in rows 0 to 2, and lock, projection and settings in
		/// row 3. The projection button starts with Tag "PER", which SetOrtographicPerspectiveImage
		/// and allButtons_Click read as its state.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraMenu));
			this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.btnLockUnlock = new System.Windows.Forms.Button();
			this.btnOrtographicPerspective = new System.Windows.Forms.Button();
			this.btnNorthWest = new System.Windows.Forms.Button();
			this.btnWest = new System.Windows.Forms.Button();
			this.btnSouthWest = new System.Windows.Forms.Button();
			this.btnNorth = new System.Windows.Forms.Button();
			this.btnTopView = new System.Windows.Forms.Button();
			this.btnSouth = new System.Windows.Forms.Button();
			this.btnNorthEast = new System.Windows.Forms.Button();
			this.btnEast = new System.Windows.Forms.Button();
			this.btnSouthEast = new System.Windows.Forms.Button();
			this.btnRTSettings = new System.Windows.Forms.Button();
			this.layoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutPanel
			// 
			this.layoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.layoutPanel.ColumnCount = 3;
			this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.layoutPanel.Controls.Add(this.btnLockUnlock, 0, 3);
			this.layoutPanel.Controls.Add(this.btnOrtographicPerspective, 1, 3);
			this.layoutPanel.Controls.Add(this.btnNorthWest, 0, 0);
			this.layoutPanel.Controls.Add(this.btnWest, 0, 1);
			this.layoutPanel.Controls.Add(this.btnSouthWest, 0, 2);
			this.layoutPanel.Controls.Add(this.btnNorth, 1, 0);
			this.layoutPanel.Controls.Add(this.btnTopView, 1, 1);
			this.layoutPanel.Controls.Add(this.btnSouth, 1, 2);
			this.layoutPanel.Controls.Add(this.btnNorthEast, 2, 0);
			this.layoutPanel.Controls.Add(this.btnEast, 2, 1);
			this.layoutPanel.Controls.Add(this.btnSouthEast, 2, 2);
			this.layoutPanel.Controls.Add(this.btnRTSettings, 2, 3);
			this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutPanel.Location = new System.Drawing.Point(0, 0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.RowCount = 4;
			this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.layoutPanel.Size = new System.Drawing.Size(121, 160);
			this.layoutPanel.TabIndex = 0;
			// 
			// btnLockUnlock
			// 
			this.btnLockUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLockUnlock.AutoSize = true;
			this.btnLockUnlock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnLockUnlock.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_UNLOCK;
			this.btnLockUnlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnLockUnlock.Location = new System.Drawing.Point(3, 123);
			this.btnLockUnlock.Name = "btnLockUnlock";
			this.btnLockUnlock.Size = new System.Drawing.Size(34, 34);
			this.btnLockUnlock.TabIndex = 24;
			this.btnLockUnlock.UseVisualStyleBackColor = true;
			this.btnLockUnlock.Click += new System.EventHandler(this.btnLockUnlock_Click);
			// 
			// btnOrtographicPerspective
			// 
			this.btnOrtographicPerspective.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOrtographicPerspective.AutoSize = true;
			this.btnOrtographicPerspective.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnOrtographicPerspective.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_PERS;
			this.btnOrtographicPerspective.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOrtographicPerspective.Location = new System.Drawing.Point(43, 123);
			this.btnOrtographicPerspective.Name = "btnOrtographicPerspective";
			this.btnOrtographicPerspective.Size = new System.Drawing.Size(34, 34);
			this.btnOrtographicPerspective.TabIndex = 25;
			this.btnOrtographicPerspective.Tag = "PER";
			this.btnOrtographicPerspective.UseVisualStyleBackColor = true;
			// 
			// btnNorthWest
			// 
			this.btnNorthWest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNorthWest.AutoSize = true;
			this.btnNorthWest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNorthWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_SE;
			this.btnNorthWest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnNorthWest.Location = new System.Drawing.Point(3, 3);
			this.btnNorthWest.Name = "btnNorthWest";
			this.btnNorthWest.Size = new System.Drawing.Size(34, 34);
			this.btnNorthWest.TabIndex = 22;
			this.btnNorthWest.UseVisualStyleBackColor = true;
			// 
			// btnWest
			// 
			this.btnWest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWest.AutoSize = true;
			this.btnWest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_E;
			this.btnWest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnWest.Location = new System.Drawing.Point(3, 43);
			this.btnWest.Name = "btnWest";
			this.btnWest.Size = new System.Drawing.Size(34, 34);
			this.btnWest.TabIndex = 18;
			this.btnWest.UseVisualStyleBackColor = true;
			// 
			// btnSouthWest
			// 
			this.btnSouthWest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSouthWest.AutoSize = true;
			this.btnSouthWest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSouthWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_NE;
			this.btnSouthWest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSouthWest.Location = new System.Drawing.Point(3, 83);
			this.btnSouthWest.Name = "btnSouthWest";
			this.btnSouthWest.Size = new System.Drawing.Size(34, 34);
			this.btnSouthWest.TabIndex = 19;
			this.btnSouthWest.UseVisualStyleBackColor = true;
			// 
			// btnNorth
			// 
			this.btnNorth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNorth.AutoSize = true;
			this.btnNorth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNorth.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_S;
			this.btnNorth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnNorth.Location = new System.Drawing.Point(43, 3);
			this.btnNorth.Name = "btnNorth";
			this.btnNorth.Size = new System.Drawing.Size(34, 34);
			this.btnNorth.TabIndex = 17;
			this.btnNorth.UseVisualStyleBackColor = true;
			// 
			// btnTopView
			// 
			this.btnTopView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTopView.AutoSize = true;
			this.btnTopView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnTopView.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_TOPVIEW;
			this.btnTopView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnTopView.Location = new System.Drawing.Point(43, 43);
			this.btnTopView.Name = "btnTopView";
			this.btnTopView.Size = new System.Drawing.Size(34, 34);
			this.btnTopView.TabIndex = 16;
			this.btnTopView.UseVisualStyleBackColor = true;
			// 
			// btnSouth
			// 
			this.btnSouth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSouth.AutoSize = true;
			this.btnSouth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSouth.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_N;
			this.btnSouth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSouth.Location = new System.Drawing.Point(43, 83);
			this.btnSouth.Name = "btnSouth";
			this.btnSouth.Size = new System.Drawing.Size(34, 34);
			this.btnSouth.TabIndex = 15;
			this.btnSouth.UseVisualStyleBackColor = true;
			// 
			// btnNorthEast
			// 
			this.btnNorthEast.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNorthEast.AutoSize = true;
			this.btnNorthEast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNorthEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_SW;
			this.btnNorthEast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnNorthEast.Location = new System.Drawing.Point(83, 3);
			this.btnNorthEast.Name = "btnNorthEast";
			this.btnNorthEast.Size = new System.Drawing.Size(35, 34);
			this.btnNorthEast.TabIndex = 21;
			this.btnNorthEast.UseVisualStyleBackColor = true;
			// 
			// btnEast
			// 
			this.btnEast.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEast.AutoSize = true;
			this.btnEast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_W;
			this.btnEast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEast.Location = new System.Drawing.Point(83, 43);
			this.btnEast.Name = "btnEast";
			this.btnEast.Size = new System.Drawing.Size(35, 34);
			this.btnEast.TabIndex = 20;
			this.btnEast.UseVisualStyleBackColor = true;
			// 
			// btnSouthEast
			// 
			this.btnSouthEast.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSouthEast.AutoSize = true;
			this.btnSouthEast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSouthEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_NW;
			this.btnSouthEast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSouthEast.Location = new System.Drawing.Point(83, 83);
			this.btnSouthEast.Name = "btnSouthEast";
			this.btnSouthEast.Size = new System.Drawing.Size(35, 34);
			this.btnSouthEast.TabIndex = 14;
			this.btnSouthEast.UseVisualStyleBackColor = true;
			// 
			// btnRTSettings
			// 
			this.btnRTSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRTSettings.AutoSize = true;
			this.btnRTSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnRTSettings.BackgroundImage = global::EvmeMex.Properties.Resources.FRAME_SETTINGS;
			this.btnRTSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnRTSettings.Location = new System.Drawing.Point(83, 83);
			this.btnRTSettings.Name = "btnRTSettings";
			this.btnRTSettings.Size = new System.Drawing.Size(35, 34);
			this.btnRTSettings.TabIndex = 14;
			this.btnRTSettings.UseVisualStyleBackColor = true;
			// 
			// CameraMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Controls.Add(this.layoutPanel);
			this.Name = "CameraMenu";
			this.Size = new System.Drawing.Size(120, 160);
			this.layoutPanel.ResumeLayout(false);
			this.layoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		public CameraMenu() {
			InitializeComponent();
			setTooltips();
			// Overrides the white backgrounds set by InitializeComponent so only the button images
			// show over the parent.
			this.BackColor = Color.Transparent;
			layoutPanel.BackColor =  Color.Transparent;
			this.BorderStyle = BorderStyle.None;

			// The lock may have been changed elsewhere while the menu was hidden, so it is re-read
			// each time visibility changes.
			this.VisibleChanged += LockStateManager;
		}
		
		private void LockStateManager(Object sender, EventArgs e) {
			// Hiding also raises VisibleChanged; this return skips the lookup in that case.
			if (!this.Visible) return;

			if (Globals.XmlCamera == null) return;

			// enableButtons also swaps in the disabled or enabled images and the lock or unlock
			// icon, so the view matches the stored lock.
			locked = Globals.XmlCamera.GetCameraLock(Globals.FindRenderWindow(this).GetCamera());
			enableButtons(!locked);
		}
		
		/// <summary>
		/// One ToolTip per button, each with its text from the strings resource.
		/// </summary>
		private void setTooltips() {
			ToolTip toolTipBtnLockUnlock = new ToolTip();
			toolTipBtnLockUnlock.SetToolTip(this.btnLockUnlock, strings.TOOLTIP_BTNLU);
			
			ToolTip toolTipBtnOrtographicPerspective = new ToolTip();
			toolTipBtnOrtographicPerspective.SetToolTip(this.btnOrtographicPerspective, strings.TOOLTIP_BTNOP);
			
			ToolTip toolTipBtnNorthWest = new ToolTip();
			toolTipBtnNorthWest.SetToolTip(this.btnNorthWest, strings.TOOLTIP_BTNNW);
			
			ToolTip toolTipBtnWest = new ToolTip();
			toolTipBtnWest.SetToolTip(this.btnWest, strings.TOOLTIP_BTNW);
			
			ToolTip toolTipBtnSouthWest = new ToolTip();
			toolTipBtnSouthWest.SetToolTip(this.btnSouthWest, strings.TOOLTIP_BTNSW);
			
			ToolTip toolTipBtnNorth = new ToolTip();
			toolTipBtnNorth.SetToolTip(this.btnNorth, strings.TOOLTIP_BTNN);
			
			ToolTip toolTipBtnTopView = new ToolTip();
			toolTipBtnTopView.SetToolTip(this.btnTopView, strings.TOOLTIP_BTNTV);
			
			ToolTip toolTipBtnSouth = new ToolTip();
			toolTipBtnSouth.SetToolTip(this.btnSouth, strings.TOOLTIP_BTNS);
			
			ToolTip toolTipBtnNorthEast = new ToolTip();
			toolTipBtnNorthEast.SetToolTip(this.btnNorthEast, strings.TOOLTIP_BTNNE);
			
			ToolTip toolTipBtnEast = new ToolTip();
			toolTipBtnEast.SetToolTip(this.btnEast, strings.TOOLTIP_BTNE);
			
			ToolTip toolTipBtnSouthEast = new ToolTip();
			toolTipBtnSouthEast.SetToolTip(this.btnSouthEast, strings.TOOLTIP_BTNSE);

			ToolTip toolTipBtnRTSettings = new ToolTip();
			toolTipBtnRTSettings.SetToolTip(this.btnRTSettings, strings.TOOLTIP_BTNRTS);
		}

		public  override void addClickEvent(EventHandler e) {
			this.buttonsHandler = e;
			// Every Button in the grid is attached, including the lock button, which also keeps
			// its own handler. Each call adds another subscription per button while replacing the
			// stored handler.
			foreach (Control control in layoutPanel.Controls)
				if (control is Button) ((Button)control).Click += new EventHandler(allButtons_Click);
		}
	
		private void allButtons_Click(object sender, EventArgs e) {
			if (!(sender is Button)) return;

			// hide runs before the name is matched, so any routed button hides the menu, including
			// ones that reach the default return without forwarding.
			hide();
			CameraEventArgs buttonId;
			Button btn = (Button)sender;
			switch (btn.Name) {
			case "btnNorthWest":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.NorthWest);
				break;
			case "btnWest":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.West);
				break;
			case "btnSouthWest":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.SouthWest);
				break;
			case "btnNorth":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.North);
				break;
			case "btnTopView":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.Top);
				break;
			case "btnSouth":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.South);
				break;
			case "btnNorthEast":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.NorthEast);
				break;
			case "btnEast":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.East);
				break;
			case "btnSouthEast":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.SouthEast);
				break;
			case "btnOrtographicPerspective":
				// The tag holds the current projection and the click requests the other one. With
				// "PER", Ortographic is sent and the tag becomes "ORT"; the next click sends
				// Perspective and restores "PER".
				if (btnOrtographicPerspective.Tag.Equals("PER")) {
					buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.Ortographic);
					btnOrtographicPerspective.Tag = "ORT";
				} else {
					buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.Perspective);
					btnOrtographicPerspective.Tag = "PER";
				}
				SetOrtographicPerspectiveImage();
				break;
			case "btnRTSettings":
				buttonId = new CameraEventArgs(CameraEventArgs.CameraMovement.ShowRenderSettings);
				break;
			default:
				return;
			}
			// The original button is passed as sender, with the chosen action as the event args.
			this.buttonsHandler(sender, buttonId);
		}

		/// <summary>
		/// Syncs the projection toggle with an external value: 0 means perspective and 1 means
		/// orthographic. Any other value returns false and leaves the tag and image unchanged.
		/// </summary>
		public bool SetCameraType(int type) {
			if (type == 0) {
				btnOrtographicPerspective.Tag = "PER";
			} else if (type == 1) {
				btnOrtographicPerspective.Tag = "ORT";
			} else {
				return false;
			}
			SetOrtographicPerspectiveImage();
			return true;
		}

		/// <summary>
		/// Pins the menu to the parent's top-right corner. For example, a parent width of 800 and a
		/// menu width of 120 give Left 680.
		/// </summary>
		public override void move(int parentWidth, int parentHeight) {
			this.Left = parentWidth - this.Width;
			this.Top = 0;
		}

		public override int getColCount() {
			return layoutPanel.ColumnCount;
		}

		public override int getRowCount() {
			return layoutPanel.RowCount;
		}

		public bool isLocked() {
			// Without XmlCamera the last local value is returned, which is the state set by the
			// lock button clicks.
			if (Globals.XmlCamera == null) return locked;

			locked = Globals.XmlCamera.GetCameraLock(Globals.FindRenderWindow(this).GetCamera());
			return locked;
		}

		/// <summary>
		/// Chooses one of four images from the tag and the Enabled state, so it must run after
		/// either one changes. It returns false and leaves the image unchanged for any other tag.
		/// </summary>
		private bool SetOrtographicPerspectiveImage() {
			bool enabled = btnOrtographicPerspective.Enabled;
			if (btnOrtographicPerspective.Tag.Equals("ORT")) {
				if (enabled) {
					btnOrtographicPerspective.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_ORT;
				} else {
					btnOrtographicPerspective.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_ORT_D;
				}
			} else if (btnOrtographicPerspective.Tag.Equals("PER")) {
				if (enabled) {
					btnOrtographicPerspective.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_PERS;
				} else {
					btnOrtographicPerspective.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_PERS_D;
				}
			} else return false;
			return true;
		}
		
		/// <summary>
		/// Lock and render-settings buttons are left enabled, so the lock can still be undone and
		/// settings opened while the camera is locked.
		/// </summary>
		private void enableButtons(bool enabled) {
			this.btnNorth.Enabled = enabled;
			this.btnSouth.Enabled = enabled;
			this.btnEast.Enabled = enabled;
			this.btnWest.Enabled = enabled;
			this.btnNorthEast.Enabled = enabled;
			this.btnNorthWest.Enabled = enabled;
			this.btnSouthWest.Enabled = enabled;
			this.btnSouthEast.Enabled = enabled;
			this.btnTopView.Enabled = enabled;
			this.btnOrtographicPerspective.Enabled = enabled;
			// Enabled was just updated above, so the projection image now picks its matching
			// enabled or disabled variant.
			SetOrtographicPerspectiveImage();
			// Each button's enabled image must match the one assigned in InitializeComponent, and
			// each disabled image is that image's _D variant.
			if (enabled) {
				this.btnNorth.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_S;
				this.btnSouth.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_N;
				this.btnEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_W;
				this.btnWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_E;
				this.btnNorthWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_SE;
				this.btnSouthWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_NE;
				this.btnNorthEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_SW;
				this.btnSouthEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_NW;
				this.btnTopView.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_TOPVIEW;
				this.btnLockUnlock.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_UNLOCK;
			} else {
				this.btnNorth.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_S_D;
				this.btnSouth.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_N_D;
				this.btnEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_W_D;
				this.btnWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_E_D;
				this.btnNorthWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_SE_D;
				this.btnSouthWest.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_NE_D;
				this.btnNorthEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_SW_D;
				this.btnSouthEast.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_NW_D;
				this.btnTopView.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_TOPVIEW_D;
				this.btnLockUnlock.BackgroundImage = global::EvmeMex.Properties.Resources.CAMERA_LOCK;
			}
		}

		/// <summary>
		/// Flips the local flag first, then updates the buttons and stores the new lock for this
		/// window's camera. When XmlCamera is null, only the local flag and the buttons change.
		/// </summary>
		private void btnLockUnlock_Click(object sender, EventArgs e) {
			locked = !locked;
			if (locked) {
				enableButtons(false);
				Globals.XmlCamera?.SetCameraLock(Globals.FindRenderWindow(this).GetCamera(), true);
			} else {
				enableButtons(true);
				Globals.XmlCamera?.SetCameraLock(Globals.FindRenderWindow(this).GetCamera(), false);
			}
		}
	}
}
