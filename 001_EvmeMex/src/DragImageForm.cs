using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class DragImageForm : Form
    {
        #region Constructors

        public DragImageForm() :
            base()
        {
            // SupportsTransparentBackColor must be set before the transparent colours are assigned
            // in Show. Selectable false keeps the form from being selected.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            SetStyle(ControlStyles.Selectable, false);

            InitializeComponent();

            // Assigning the property to itself runs the override setter, so the form takes the
            // size of the designer image, or 0×0 if there is none.
            BackgroundImage = BackgroundImage;
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Styles to remove from default form styles.
        /// </summary>
        protected int RemoveStyles;
        /// <summary>
        /// Styles to add to the default form styles.
        /// </summary>
        protected int AddStyles;

        /// <summary>
        /// Extended styles cleared before AddExStyles is applied.
        /// </summary>
        protected int RemoveExStyles;

        /// <summary>
        /// Extended styles to add to the default form styles (WS_EX_TOOLWINDOW | WS_EX_TRANSPARENT).
        /// </summary>
        protected int AddExStyles = 0xA0;


        /// <summary>
        /// Added to the mouse position. Negative values shift the image up and left.
        /// </summary>
        private Point _ImageOffset = new Point(0, 0);

        #endregion

        /// <summary>
        /// Gets the cp.
        /// </summary>
        /// <value>The cp.</value>
        protected override CreateParams CreateParams
        {
            get
            {
                // Read when the window handle is created, so later changes to these fields take
                // effect only for a new handle. Removal comes before addition, so a bit in both
                // sets ends up set.
                CreateParams cp = base.CreateParams;
                cp.Style &= ~(RemoveStyles);
                cp.Style |= AddStyles;

                cp.ExStyle &= ~(RemoveExStyles);
                cp.ExStyle |= AddExStyles;

                return cp;
            }
        }

        /// <summary>
        /// Gets or sets the image offset relative to the mouse position.
        /// </summary>
        protected Point ImageOffset
        {
            get { return _ImageOffset; }
            set
            {
                _ImageOffset = value;
                // A new offset moves the form at once.
                SyncLocationWithMouse();
            }
        }

        #region Overrides

        /// <summary>
        /// WS_EX_TRANSPARENT passes the pointer to the window under the image. Mono's X11 windows
        /// ignore it, so there the image gets an empty input shape, which does the same, and a drop
        /// reaches the control under the image.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object display = x11 == null ? null : x11.GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if ((AddExStyles & 0x20) == 0 || display == null || (IntPtr)display == IntPtr.Zero) return;
            object hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { Handle });
            XShapeCombineRectangles((IntPtr)display, (IntPtr)hwnd.GetType().GetField("whole_window", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hwnd), 2, 0, 0, IntPtr.Zero, 0, 0, 0);
        }

        [DllImport("libXext.so.6")]
        private static extern void XShapeCombineRectangles(IntPtr display, IntPtr window, int kind, int x, int y, IntPtr rectangles, int count, int operation, int ordering);

        /// <summary>
        /// Gets or sets the background image
        /// </summary>
        public override System.Drawing.Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                // The form size always matches the image, so it shows no border around it.
                if (value != null)
                {
                    this.Size = value.Size;
                }
                else
                {
                    this.Size = new Size(0, 0);
                }
                base.BackgroundImage = value;
            }
        }

        #endregion

        /// <summary>
        /// Shows the specified image.
        /// </summary>
        /// <param name="image">The image.</param>
        public void Show(System.Drawing.Image image)
        {
            Show(image, Color.Transparent);
        }

        /// <summary>
        /// Shows the specified image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="transparentColor">Color of the transparent.</param>
        public void Show(System.Drawing.Image image, System.Drawing.Color transparentColor)
        {
            this.BackColor = transparentColor;
            // With the back colour equal to the key, image pixels of that colour and any uncovered
            // area become transparent.
            TransparencyKey = transparentColor;
            BackgroundImage = image;
            // Off-screen placement marks a fresh show. VisibleChanged checks for -10000 and then
            // moves the form to the mouse.
            Location = new Point(-10000, -10000);
            base.Show();
        }

        private void QQDragImageForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // the first time within a drag-drop session that the form
                // is shown, the Location will be -10000,-10000
                // because this operation is processing intensive, we
                // do it a little bit later using the Post method of the Sync context
                if (Location.X == -10000 || Location.Y == -10000)
                {
                    // Posting defers the move until queued messages are handled. Without a
                    // WinForms context the move runs at once.
                    WindowsFormsSynchronizationContext sc = System.Threading.SynchronizationContext.Current as WindowsFormsSynchronizationContext;

                    if (sc != null)
                        sc.Post(
                            delegate(object state)
                            {
                                SyncLocationWithMouse();
                            }, null);
                    else
                        SyncLocationWithMouse();
                }
            }
        }

        /// <summary>
        /// Shows the specified Image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="hpos">The horiz pos.</param>
        /// <param name="vpos">The vert pos.</param>
        public void Show(System.Drawing.Image image, DragCursorHorizontalPosition hpos,
            DragCursorVerticalPosition vpos)
        {
            Show(image, Color.Transparent, hpos, vpos);
        }

        /// <summary>
        /// Shows the specified image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="transparentColor">Color of the transparent.</param>
        /// <param name="hpos">The horiz pos.</param>
        /// <param name="vpos">The vert pos.</param>
        public void Show(System.Drawing.Image image, Color transparentColor,
            DragCursorHorizontalPosition hpos, DragCursorVerticalPosition vpos)
        {
            // Worked example: a 64×48 image with Center and Bottom gives an offset of (-32, -48),
            // which puts the cursor at the bottom centre.
            int x = 0;
            int y = 0;

            if (hpos == DragCursorHorizontalPosition.Center)
            {
                x = -image.Width / 2;
            }
            else if (hpos == DragCursorHorizontalPosition.Right)
            {
                x = -image.Width;
            }

            if (vpos == DragCursorVerticalPosition.Center)
            {
                y = -image.Height / 2;
            }
            else if (vpos == DragCursorVerticalPosition.Bottom)
            {
                y = -image.Height;
            }

            ImageOffset = new Point(x, y);

            Show(image, transparentColor);
        }
        /// <summary>
        /// Shows the specified image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="transparentColor">Color of the transparent.</param>
        /// <param name="hCustomCursorPos">The h custom cursor pos.</param>
        /// <param name="vCustomCursorPos">The v custom cursor pos.</param>
        public void Show(System.Drawing.Image image, Color transparentColor,
            int hCustomCursorPos, int vCustomCursorPos)
        {
            // The custom position is the grab point inside the image. (10, 20) places the form 10
            // left and 20 above the mouse.
            ImageOffset = new Point(-hCustomCursorPos, -vCustomCursorPos);
            Show(image, transparentColor);
        }
        /// <summary>
        /// Shows the specified image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="hCustomCursorPos">The h custom cursor pos.</param>
        /// <param name="vCustomCursorPos">The v custom cursor pos.</param>
        public void Show(System.Drawing.Image image, int hCustomCursorPos,
            int vCustomCursorPos)
        {
            ImageOffset = new Point(-hCustomCursorPos, -vCustomCursorPos);
            Show(image, Color.Transparent);
        }

        /// <summary>
        /// Synchronizes the location with mouse.
        /// </summary>
        /// <param name="mousePosition">The mouse position.</param>
        public void SyncLocationWithMouse(Point mousePosition)
        {
            Point newLocation = mousePosition;

            // Control.MousePosition is in screen coordinates, which matches Location for a
            // top-level form.
            newLocation.Offset(_ImageOffset.X, _ImageOffset.Y);

            Location = newLocation;
            // Kept in front of other windows while the mouse moves.
            BringToFront();
        }

        /// <summary>
        /// Synchronizes the location with mouse.
        /// </summary>
        public void SyncLocationWithMouse()
        {
            SyncLocationWithMouse(Control.MousePosition);
        }

        /// <summary>
        /// Calculates the cursor h pos.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="hpos">The horiz pos.</param>
        /// <param name="cursorHOffset">The cursor H offset.</param>
        /// <returns></returns>
        public static int CalculateCursorHPos(System.Drawing.Image image, DragCursorHorizontalPosition hpos,
            int cursorHOffset)
        {
            // This is the inverse of the Show offsets and gives the cursor's point inside the
            // image. For a 64-wide image centred with an offset of 5, the result is 37. Odd sizes
            // truncate, so 65/2 is 32.
            int ret = cursorHOffset;

            if (hpos == DragCursorHorizontalPosition.Center)
            {
                ret += image.Width / 2;
            }
            else if (hpos == DragCursorHorizontalPosition.Right)
            {
                ret += image.Width;
            }

            return ret;
        }
        /// <summary>
        /// Calculates the cursor V pos.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="vpos">The vert pos.</param>
        /// <param name="cursorVOffset">The cursor V offset.</param>
        /// <returns></returns>
        public static int CalculateCursorVPos(System.Drawing.Image image, DragCursorVerticalPosition vpos,
            int cursorVOffset)
        {
            int ret = cursorVOffset;

            if (vpos == DragCursorVerticalPosition.Center)
            {
                ret += image.Height / 2;
            }
            else if (vpos == DragCursorVerticalPosition.Bottom)
            {
                ret += image.Height;
            }
            return ret;
        }
    }
}
