/*
 * Splits a panel in two and, while the splitter can be moved, paints the splitter bar itself: a
 * solid fill across the whole bar, plus a raised 3D frame inset from both ends as a grip. A resize
 * that carries the Refresh flag requests a repaint through RepaintBorders, which raises
 * bordersOnly around Invalidate; OnPaint skips the base painting while that flag is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvmeMex
{
    public class ResizablePanel : SplitContainer
    {
        
        public Color CenterSplitterColor = SystemColors.InactiveBorder;
        public bool fixedPrimary { get; set; }

        /// <summary>
        /// Built once from CenterSplitterColor in the constructor, so assigning that field later
        /// does not change the fill.
        /// </summary>
        private Brush borderFillPen;
        /// <summary>
        /// Inset in pixels of the grip frame from each end of the bar; on a 300-pixel-wide
        /// horizontal bar the frame spans x 5 to 295.
        /// </summary>
        private int sOffset = 5;
        private Boolean bordersOnly;

        public ResizablePanel()
        {
            borderFillPen = new SolidBrush(CenterSplitterColor);
            this.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.Panel2.BackColor = System.Drawing.SystemColors.Control;
        }
        protected override void OnResize(EventArgs e)
        {
            if (e is ResizeEventArgs && ((ResizeEventArgs)e).Refresh)
            {
                // draw only the borders
                RepaintBorders();
            }
            base.OnResize(e);
        }
        public void RepaintBorders()
        {
            // redraw only the borders
            bordersOnly = true;
            this.Invalidate();
            bordersOnly = false;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!bordersOnly)
                base.OnPaint(e);    //default painting (draws splitter and borders)
            if (IsSplitterFixed == false)
            {
                //additional drawing after default drawings done
                Point arrowsPoint, nSplitterPoint;
                Size arrowsSize, nSplitterSize;
                // Horizontal orientation stacks the panels, so the bar runs across the full width
                // at SplitterDistance, and the frame is one pixel taller than the bar.
                if (Orientation == Orientation.Horizontal)
                {
                    nSplitterPoint = new Point(0, this.SplitterDistance);
                    nSplitterSize = new Size(this.Width, this.SplitterWidth);
                    arrowsPoint = new Point(nSplitterPoint.X + sOffset, nSplitterPoint.Y);
                    arrowsSize = new Size(nSplitterSize.Width - (sOffset * 2), nSplitterSize.Height + 1);
                }
                else
                {
                    nSplitterPoint = new Point(this.SplitterDistance, 0);
                    nSplitterSize = new Size(this.SplitterWidth, this.Height);
                    arrowsPoint = new Point(nSplitterPoint.X, nSplitterPoint.Y + sOffset);
                    arrowsSize = new Size(nSplitterSize.Width + 1, nSplitterSize.Height - (sOffset * 2));
                }
                Rectangle wholebar = new Rectangle(nSplitterPoint, nSplitterSize);
                e.Graphics.FillRectangle(borderFillPen, wholebar);
                Rectangle arrows = new Rectangle(arrowsPoint, arrowsSize);

                ControlPaint.DrawBorder3D(e.Graphics, arrows);
                e.Dispose();
            }
        }//end method
    }//end class
}
