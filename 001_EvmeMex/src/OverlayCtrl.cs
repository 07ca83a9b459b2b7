/*
 * Draws a thin grip bar over another control: a bordered strip with a dotted line between two
 * small arrows. Setting ControlToOverlay or either offset runs ControlToOverlay_ResSizeChange,
 * which copies the target's width and position plus the offsets onto this control and repaints.
 * SetBoundsCore holds the height at 8 pixels whatever is requested.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class OverlayCtrl : UserControl
    {
        /// <summary>
        /// Colours, pen and brushes are static, so all instances share one set created once.
        /// </summary>
        static Color BORDER_COL = Color.FromArgb(173, 173, 156);
        static Color DOT_COL = Color.FromArgb(49, 107, 198);
        static Color BACK_COL = Color.FromArgb(239, 239, 222);

        static Pen borderPen = new Pen(BORDER_COL, 1.0f);
        static Brush dotBrush = new SolidBrush(DOT_COL);
        static Brush backColBrush = new SolidBrush(BACK_COL);

        // overcontrol begin -------------

        Control controlToOverlay = null;
        /// <summary>
        /// Pixel offsets added to the target's Left and Top when placing the overlay.
        /// </summary>
        int controlOffsetX = 0;
        int controlOffsetY = 0;

        public Control ControlToOverlay
        {
            get
            {
                return controlToOverlay;
            }
            set
            {
                // Value must not be null. The handlers keep the overlay sized and placed with the
                // control, and the direct call syncs it at once. A control set before is let go.
                if (controlToOverlay != null)
                {
                    controlToOverlay.Resize -= new EventHandler(ControlToOverlay_ResSizeChange);
                    controlToOverlay.Move -= new EventHandler(ControlToOverlay_ResSizeChange);
                }
                controlToOverlay = value;
                controlToOverlay.Resize += new EventHandler(ControlToOverlay_ResSizeChange);
                controlToOverlay.Move += new EventHandler(ControlToOverlay_ResSizeChange);
                ControlToOverlay_ResSizeChange(this, null);
            }
        }

        public int ControlOffsetX
        {
            get { return controlOffsetX; }
            set { controlOffsetX = value; ControlToOverlay_ResSizeChange(this, null); }
        }

        public int ControlOffsetY
        {
            get { return controlOffsetY; }
            set { controlOffsetY = value; ControlToOverlay_ResSizeChange(this, null); }
        }

        /// <summary>
        /// create an OverlayControl to use some other control as parent (usually desired for resizing bar)
        /// </summary>
        /// <param name="cOverlay">the control to overlay (and to)</param>
        public OverlayCtrl(Control cOverlay)
            : this()
        {
            ControlToOverlay = cOverlay;
        }

        public OverlayCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every bounds change, including the Height assignment in ControlToOverlay_ResSizeChange,
        /// is clamped to height 8, so the overlay takes the target's width but never its height.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, 8, specified);
        }

        private void ControlToOverlay_ResSizeChange(object sender, EventArgs e)
        {
            if (controlToOverlay == null) return;
            
            Width = controlToOverlay.Width;
            Height = controlToOverlay.Height;

            Top = controlToOverlay.Top + controlOffsetY;
            Left = controlToOverlay.Left + controlOffsetX;
            Refresh();
        }
        
        // ovrecontroll end ---------------

        private void OverlayCtrl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Subtracting the pen width keeps the right and bottom edges visible: with Width 100
            // and Height 8 the border spans pixels 0 to 99 across and 0 to 7 down.
            g.DrawRectangle(borderPen, 0, 0, Width - borderPen.Width, Height - borderPen.Width);

            int y = (Height / 2);
            // Single dots every 3 pixels with a 14-pixel margin each side: with Width 100 they
            // fall at x = 14, 17 … 83 on row y = 4, leaving room for the arrows.
            for (int i = 14; i < Width - 14; i += 3)
            {
                g.FillRectangle(dotBrush, i, y, 1, 1);
            }

            // Left arrow (sunken, up, left) 
            drawArrow(g, ( 2 + 4), y - 1);

            // Right arrow (sunken, up, right)
            drawArrow(g, Width - ( 7 + 4), y - 1);
        }

        /// <summary>
        /// Fills rows of 5, 3 and 1 pixels, each one lower and one to the right, forming a triangle
        /// 5 wide and 3 high pointing to (x + 2, y + 2). Called with y - 1 and Height 8, the rows
        /// land on y = 3, 4 and 5, centred on the dotted line.
        /// </summary>
        private static void drawArrow(Graphics g, int x, int y)
        {
            int w = 5;
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < w; j++)
                {
                    g.FillRectangle(dotBrush, x + j + i, y + i, 1, 1);
                }
                w -= 2;
            }
        }
    }
}
