/*
 * A panel of thumbnail controls in a flow layout that tracks one selected index and lets a
 * thumbnail be dragged out. A press on a thumbnail selects it, remembers the previous index and
 * records the press point. Moving past half the system drag size starts DoDragDrop, with the panel
 * as data, and shows a translucent DragImageForm that follows the pointer. An accepted drop raises
 * ThumbnailSelected; a refused drop restores the earlier selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class ThumbnailPanel : UserControl
    {
        private List<IThumbnail> thumbnails = new List<IThumbnail>();
        /// <summary>
        /// -1 means nothing is selected.
        /// </summary>
        int selectedindex = -1;
        string dragtag = "";
        public ThumbnailPanel()
        {
            InitializeComponent();
        }

        DragImageForm dragImageForm = new DragImageForm();

        public ThumbnailPanelHost TPanelHost { get; set; }

        public string DragTag
        {
            get { return dragtag; }
            set
            {
                // A value containing a comma is ignored, and the previous tag stays.
                if (value.Contains(",") == false) this.dragtag = value;
            }
        }

        public int SelectedIndex
        {
            get { return selectedindex; }
            set
            {
                // Setting the current index does nothing. An out-of-range value such as -1
                // deselects every thumbnail and is still stored, so selectedThumbnail then returns
                // null.
                if (this.SelectedIndex == value) return;
                for (int i = 0; i < thumbnails.Count; i++)
                {
                    if (i != value)
                        thumbnails[i].Selected = false;
                    else
                        thumbnails[i].Selected = true;
                }
                selectedindex = value;
            }
        }

        public IThumbnail selectedThumbnail
        {
            get
            {
                if (this.selectedindex >= 0 && this.selectedindex < thumbnails.Count)
                {
                    return thumbnails[this.selectedindex];
                }
                else return null;
            }
        }

        public void addThumbnail(Image img, string description)
        {
            ThumbnailCtrl th = new ThumbnailCtrl(img, description);
            th.AutoSize = true;
            // Both handlers share tMouseDown and run in subscription order. The selection
            // therefore changes before the drag is armed.
            th.tMouseDown += new MouseEventHandler(Thumbnail_MouseDown);
            th.tMouseDown += new MouseEventHandler(this.DragSource_MouseDown);
            th.tMouseUp += new MouseEventHandler(this.DragSource_MouseUp);
            th.tQueryContinueDrag += new QueryContinueDragEventHandler(this.DragSource_QueryContinueDrag);
            th.tMouseLeave += new EventHandler(this.DragSource_MouseLeave);
            th.tMouseMove += new MouseEventHandler(this.DragSource_MouseMove);

            th.Parent = layoutPanel;
            layoutPanel.Controls.Add(th);

            thumbnails.Add(th);
        }


        public event EventHandler ThumbnailSelected;

        void Thumbnail_MouseDown(object sender, MouseEventArgs e)
        {
            int index = thumbnails.IndexOf((IThumbnail)sender);
            // Captured before the change, so a drag that ends with no effect can restore the
            // selection.
            lastSelectedIndex = this.SelectedIndex; //used for cancelling dragndrops
            this.SelectedIndex = index;
        }

        int lastSelectedIndex;
        private void AllowLastDragAndDrop(bool allow)
        {
            if (allow)
            {
                // ThumbnailSelected is raised only here, after an accepted drop. A plain click
                // changes the selection without raising it.
                if (ThumbnailSelected != null) ThumbnailSelected(this, new ThumbnailEventArgs(this.selectedThumbnail, this.SelectedIndex));
            }
            else
            {
                this.SelectedIndex = lastSelectedIndex;
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            // Only text data starting with "SelectedIndex=" is accepted. This panel's own drags
            // carry a "ThumbnailPanel" format and no text, so over this panel they get None.
            string s = e.Data.GetData("Text") as string;
            if (s != null)
            {
                if (s.StartsWith("SelectedIndex="))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            string s = e.Data.GetData("Text") as string;
            if (s != null)
            {
                if (s.StartsWith("SelectedIndex="))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }

            e.Effect = DragDropEffects.None;
        }


        protected override void OnDragDrop(DragEventArgs e)
        {
        }

        public IThumbnail getThumbnail(int index)
        {
            // An index outside 0..Count-1 makes the list indexer throw.
            return thumbnails[index];
        }

        private object dragSource;
        private Point sourcePoint;
        private void DragSource_MouseMove(object sender, MouseEventArgs e)
        {
            this.ContinueDrag((ThumbnailCtrl)sender, e);
        }

        private void DragSource_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button arms a drag. The press point from the event args becomes both
            // the threshold origin and the grab point for the image.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                dragSource = this;
                sourcePoint = e.Location;
            }
        }
        private void DragSource_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.dragSource = null;
            }
        }

        private void DragSource_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the thumbnail disarms the drag, so it starts only if the threshold is
            // crossed while the pointer is inside the thumbnail.
            this.dragSource = null;
        }

        private void DragSource_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // QueryContinueDrag fires repeatedly while DoDragDrop runs, which keeps the image
            // under the pointer.
            this.dragImageForm.SyncLocationWithMouse();
        }
        private void ContinueDrag(ThumbnailCtrl t, MouseEventArgs e)
        {
            if (dragSource != null)
            {
                // With a 4×4 drag size the tolerance is 2. A move of 3 pixels on either axis
                // starts the drag, and a move of 2 does not.
                int dragMoveTolerance = SystemInformation.DragSize.Width / 2;
                Size dragSize = SystemInformation.DragSize;

                if (Math.Abs(this.sourcePoint.X - e.X) > dragMoveTolerance ||
                    Math.Abs(this.sourcePoint.Y - e.Y) > dragSize.Height / 2)
                {

                    // The drag is under way: a pointer move during it must not start another.
                    dragSource = null;
                    DataObject data = new DataObject();
                    data.SetData("ThumbnailPanel", this);

                    DragDropEffects result;
                    // The grab point becomes an image offset of (-x, -y). If a thumbnail is
                    // grabbed at (10, 20) with the pointer at screen (500, 300), the image's
                    // top-left is at (490, 280). SystemColors.Control is used as the transparency
                    // key.
                    dragImageForm.Show(t.ThumbImage, System.Drawing.SystemColors.Control,
                        this.sourcePoint.X, this.sourcePoint.Y);
                    try
                    {
                        // DoDragDrop blocks until the drop or cancel. Any effect other than None
                        // counts as accepted.
                        result = t.DoDragDrop(data, DragDropEffects.All);
                        AllowLastDragAndDrop(!(result == DragDropEffects.None));
                    }
                    finally
                    {
                        // In finally, so the drag image is hidden even if the drag throws.
                        dragImageForm.Hide();
                    }
                }
            }
        }
    }
}
