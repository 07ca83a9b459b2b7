/*
 * Sets a scrollable container's minimum auto-scroll area to the extent covered by its direct child
 * controls, so content that overflows can be scrolled into view. Each instance wraps one
 * container. makeScrollable measures width and height from four scans over the children, which
 * find the leftmost, topmost, farthest-right-ending and lowest-ending controls. The static helpers
 * apply this to every page of a tab control, using one throwaway instance per page.
 */
using System.Windows.Forms;
namespace EvmeMex
{
    class ControlScroller
    {

        private ScrollableControl parentControl;

        public ControlScroller ( ScrollableControl parentControl)
        {
            this.parentControl = parentControl;

        }

        /// <summary>
        /// Applies the scroll settings right away, so constructing with this overload is enough and
        /// the instance need not be kept.
        /// </summary>
        public ControlScroller (ScrollableControl parentControl , bool scrollable) : this (parentControl)
        {
            makeScrollable(scrollable);
        }


        //-(OK)---------
        public static void makeTabScrollable(TabControl tab)
        {

            foreach(TabPage page in tab.TabPages)
            {

                makeTabPageScrollable(page);
            }

        }
        //-(OK)------
        public static void makeTabPageScrollable(TabPage tab)
        {

            ControlScroller sc = new ControlScroller(tab, true);
        }

        //-(OK)------
        public void makeScrollable(bool scrollable)
        {
            // The size is measured from the children present at this call, so moving or adding
            // children later has no effect until makeScrollable runs again.
            parentControl.AutoScrollMinSize = new System.Drawing.Size(getTotalWidth(), getTotalHeight());
            parentControl.AutoScroll = scrollable;
        }


        //-(OK)----
        private int getTotalHeight()
        {
            Control mintop = this.getMinTop();
            Control maxtop = this.getMaxTop();

            // A container with no children makes both scans return null, so its own height is used
            // instead.
            if (mintop == null || maxtop == null)
            {
                return this.parentControl.Height;
            }

            // Span from the highest top to the lowest bottom edge: tops 10 and 50 with heights 20
            // and 30 give 50 - 10 + 30 = 70.
            int height = (maxtop.Top - mintop.Top) + maxtop.Height;

            return height;
        }

        //-(OK)----
        private int getTotalWidth()
        {
            Control minleft = this.getMinLeft();
            Control maxleft = this.getMaxLeft();

            if (minleft == null || maxleft == null)
            {
                return parentControl.Width;
            }

            // Same measure across, from the leftmost left edge to the farthest right edge.
            int width = (maxleft.Left - minleft.Left) + maxleft.Width;

            return width;
        }

        //-(OK)-----
        private Control getMinTop()
        {
            Control c = null;

            foreach(Control control in this.parentControl.Controls)
            {
                if (c == null)
                {
                    c = control;
                }

                if (control.Top < c.Top)
                {
                    c = control;
                }
            }

            return c;
        }
        //-(OK)-----
        private Control getMaxTop()
        {
            Control c = null;

            foreach (Control control in this.parentControl.Controls)
            {
                if (c == null)
                {
                    c = control;
                }

                // Compares bottom edges, not tops, and a tie keeps the earlier control.
                if (control.Top + control.Height > c.Top + c.Height)
                {
                    c = control;
                }
            }

            return c;
        }
        //-(OK)----
        private Control getMinLeft()
        {
            Control c = null;

            foreach (Control control in this.parentControl.Controls)
            {
                if (c == null)
                {
                    c = control;
                }

                if (control.Left < c.Left)
                {
                    c = control;
                }
            }

            return c;
        }
        //-(OK)---
        private Control getMaxLeft()
        {
            Control c = null;

            foreach (Control control in this.parentControl.Controls)
            {
                if (c == null)
                {
                    c = control;
                }

                if (control.Left + control.Width > c.Left + c.Width)
                {
                    c = control;
                }
            }

            return c;
        }

    }
}
