using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;using System.Text;
using System.Windows.Forms;

namespace EvmeMex
{
    public abstract class AbstractTransparentMenu : UserControl
    {
        public const double BUTTON_RATIO = 15;
        public const int MINIMUM_BUTTON_SIZE = 31;
        bool visible;
        int lastParentWidth, lastParentHeight;
        public abstract int getColCount();
        public abstract int getRowCount();
        public abstract void move(int parentWidth, int parentHeight);
        public abstract void addClickEvent(EventHandler e);
        public AbstractTransparentMenu()
            : base()
        {

        }
        public void show()
        {
            SuspendLayout();
            if (Parent is PictureBox)
            {
                PictureBox parent = (PictureBox)Parent;
                // The snapshot is taken from the screen at the menu's own position; it must be
                // taken before the menu becomes visible, or it would capture the menu itself.
                Point location = PointToScreen(new Point(0,0));
                Bitmap underlyingimage = new Bitmap(Width, Height,PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(underlyingimage);
                g.CopyFromScreen(location.X, location.Y, 0, 0, underlyingimage.Size, CopyPixelOperation.SourceCopy);
                g.Dispose();
                BackgroundImage = underlyingimage;
            }
            setControlsVisible(this, true);
            ResumeLayout(false);
        }
        public void hide()
        {
            setControlsVisible(this, false);
        }
        void setControlsVisible(Control cParent, bool visible)
        {
            // The field mirrors Visible so handleMouseEvent can test the menu's own state.
            this.visible = visible;
            Visible = visible;
        }
        protected int round(double d)
        {
            return (int)Math.Round(d);
        }
        /// <summary>
        /// Handles a mouse event (if the location is included within this menu's boundaries
        ///                         and no mouse button is pressed).
        /// 
        /// Shows menu if the user has highlighed its area
        /// </summary>
        public void handleMouseEvent(MouseEventArgs m, int parentWidth,int parentHeight)
        {
            // A size change of the parent hides the menu before resizing, so the old snapshot is
            // never shown at the new size; resize runs only when the parent's width or height
            // differs from the one last seen.
            if (parentWidth != lastParentWidth || parentHeight != lastParentHeight)
            {
                lastParentWidth = parentWidth;
                lastParentHeight = parentHeight;
                hide();
                resize(parentWidth,parentHeight);
            }
            if (m == null)
            {
                return;
            }
            if (Bounds.Contains(m.Location))
            {
                // Shown only when hidden and no button is held, so dragging across the area never
                // pops the menu up.
                if (!visible && m.Button == System.Windows.Forms.MouseButtons.None)
                {
                    show();
                }
            }
            else if (visible)
            {
                hide();
            }



        }
        /// <summary>
        /// Resizes the abstractTransparentMenu
        /// </summary>
        public void resize(int parentWidth, int parentHeight)
        {
            int WBSR = round(parentWidth / BUTTON_RATIO);//width=screen width/Button-sizeratio
            int HBSR = round(parentHeight / BUTTON_RATIO);//Height=screen height/Button-sizeratio
            // The smaller of the two ratios wins. For an 800x450 view: 800/15 = 53.3 -> 53, 450/15
            // = 30, so 30 is proposed.
            int proposedButtonSize = WBSR > HBSR ? HBSR : WBSR;
            //if ButtonHeight would be smaller than minimum size - set ButtonHeight to minimum size

            if (proposedButtonSize > MINIMUM_BUTTON_SIZE)
            {
                Width = round(proposedButtonSize * getColCount());
                Height = round(proposedButtonSize * getRowCount());
            }
            else
            {
                Width = round( MINIMUM_BUTTON_SIZE * getColCount());
                Height = round(MINIMUM_BUTTON_SIZE * getRowCount());
            }
            // Placement runs after the size is set, since move may depend on the new Width and
            // Height.
            move(parentWidth, parentHeight);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SuspendLayout();
            // 
            // AbstractTransparentMenu
            // 
            this.Name = "AbstractTransparentMenu";
            this.MouseLeave += new System.EventHandler(this.AbstractTransparentMenu_MouseLeave);
            this.ResumeLayout(false);

        }

        private void AbstractTransparentMenu_MouseLeave(object sender, EventArgs e)
        {
            hide();
        }
        #endregion
    }
}
