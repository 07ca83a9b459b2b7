/*
 * Places a picture box above a fixed-height label and sizes the control around both. Mouse events
 * from the control, the picture and the label are forwarded through the t* events with the
 * thumbnail as sender, so a listener sees one source whichever part was hit. Selected switches to
 * the system highlight colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// One thumbnail of a strip: the picture with its description under it. Mouse and drag events
    /// of the picture and the text are raised as the t* events with the thumbnail as sender.
    /// </summary>
    public class ThumbnailCtrl : UserControl, IThumbnail
    {
        private PictureBox picture = new PictureBox();
        private Label description = new Label();
        private bool selected;

        public event MouseEventHandler tMouseDown;
        public event MouseEventHandler tMouseUp;
        public event MouseEventHandler tMouseMove;
        public event EventHandler tMouseLeave;
        public event QueryContinueDragEventHandler tQueryContinueDrag;

        public ThumbnailCtrl(Image image, string text)
        {
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Location = new Point(3, 3);
            description.AutoSize = false;
            description.TextAlign = ContentAlignment.TopCenter;
            Controls.Add(picture);
            Controls.Add(description);
            // Hooked on all three parts so that a press on the picture or the label reaches
            // listeners as a press on the thumbnail; the event coordinates stay relative to the
            // part that was hit.
            foreach (Control c in new Control[] { this, picture, description })
            {
                c.MouseDown += (s, e) => { if (tMouseDown != null) tMouseDown(this, e); };
                c.MouseUp += (s, e) => { if (tMouseUp != null) tMouseUp(this, e); };
                c.MouseMove += (s, e) => { if (tMouseMove != null) tMouseMove(this, e); };
                c.MouseLeave += (s, e) => { if (tMouseLeave != null) tMouseLeave(this, e); };
            }
            // Forwarded only from the control itself, as the source of a drag started on it.
            QueryContinueDrag += (s, e) => { if (tQueryContinueDrag != null) tQueryContinueDrag(this, e); };
            // Sets the size first so Layout runs; at 64×64 the picture ends at y 67, the label
            // starts at 69 and the control is 70 by 99.
            ImageSize = new Size(64, 64);
            ThumbImage = image;
            Description = text;
        }

        public Size ImageSize
        {
            get { return picture.Size; }
            set { picture.Size = value; Layout(); }
        }

        public string Description
        {
            get { return description.Text; }
            set { description.Text = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BackColor = value ? SystemColors.Highlight : SystemColors.Control;
                description.ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        public Image ThumbImage
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }

        /// <summary>
        /// Makes the label and the control 6 pixels wider than the picture, which leaves its
        /// 3-pixel inset on both sides.
        /// </summary>
        private new void Layout()
        {
            description.Location = new Point(0, picture.Bottom + 2);
            description.Size = new Size(picture.Width + 6, 30);
            Size = new Size(picture.Width + 6, description.Bottom);
        }
    }
}
