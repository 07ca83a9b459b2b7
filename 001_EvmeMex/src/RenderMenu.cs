using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class RenderMenu : AbstractTransparentMenu
    {
        bool locked;

        public RenderMenu()
        {
            // If construction throws, the error is only shown, and the menu stays partly set up.
            try
            {
                // Create the window
                InitializeComponent();
                setTooltips();
                this.BackColor = Color.Transparent;
                this.layoutPanel.BackColor = Color.Transparent;
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            catch (Exception e)
            {
                MessageBox.Show("Fatal: " + e.Message);
            }
        }

        private void setTooltips()
        {
            // Each button gets its own ToolTip instance.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.btnFullscreen, strings.TOOLTIP_BTNFS);

            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.btnMaterialStudio, strings.TOOLTIP_BTNMS);

            ToolTip toolTip2 = new ToolTip();
            toolTip2.SetToolTip(this.btnCamera, strings.TOOLTIP_BTNC);

            ToolTip toolTip3 = new ToolTip();
            toolTip3.SetToolTip(this.btnLightworks, strings.TOOLTIP_BTNLW);            

            ToolTip toolTip4 = new ToolTip();
            toolTip4.SetToolTip(this.btnPreview, strings.TOOLTIP_BTNPV);

            ToolTip toolTip5 = new ToolTip();
            toolTip5.SetToolTip(this.btnCameraManager, strings.TOOLTIP_BTNCM);
        }

        /// <summary>
        /// This is the index of the button that the next parameterless addClickEvent binds to, in
        /// layout order from btnFullscreen (0) to btnCameraManager (5). A seventh call is past the
        /// six controls and throws.
        /// </summary>
        int currEvent = 0;
        public override void addClickEvent(EventHandler e)
        {
            addClickEvent(e, currEvent);
            currEvent++;
        }

        public void addClickEvent(EventHandler e, int buttonIndex)
        {
            // The cast requires every child of layoutPanel to be a Button.
            Button btn = (Button)this.layoutPanel.Controls[buttonIndex];
            btn.Click += e;
            // This is added after the caller's handler, so that handler runs before the menu
            // hides.
            btn.Click += allButtons_Click;
        }

        void allButtons_Click(object sender, EventArgs e)
        {
            if (!(sender is Button)) return;
            hide();
        }

        /// <summary>
        /// Moves the toolbar to the top center of the screen.
        /// </summary>
        /// <param name="parentWidth">The width of the parent.</param>
        /// <param name="parentHeight">The height of the parent.</param>
        public override void move(int parentWidth, int parentHeight)
        {
            // parentWidth and parentHeight are not used. Centering uses Parent.Width, so a parent
            // 800 wide and a menu 234 wide give Left = 400 - 117 = 283.
            this.Top = 0;
            if (this.Parent != null)
                this.Left = (this.Parent.Width / 2) - (this.Width / 2);
        }

        /// <summary>
        /// Returns the number of columns of the toolpanel.
        /// </summary>
        /// <returns>The column count.</returns>
        public override int getColCount()
        {
            return this.layoutPanel.ColumnCount;
        }

        /// <summary>
        /// Returns the number of rows of the toolpanel.
        /// </summary>
        /// <returns>The row count.</returns>
        public override int getRowCount()
        {
            return this.layoutPanel.RowCount;
        }

        /// <summary>
        /// Returns whether the toolbar is locked or not.
        /// </summary>
        /// <returns>The current locked status.</returns>
        public bool isLocked()
        {
            return locked;
        }

        private void enableButtons(bool enabled)
        {
            foreach (Control c in this.layoutPanel.Controls)
            {
                // A button named btnLockUnlock keeps its state so it stays usable while the others
                // are switched.
                if (c is Button && c.Name != "btnLockUnlock")
                    c.Enabled = enabled;
            }
        }
    }
}
