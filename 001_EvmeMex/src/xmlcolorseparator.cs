/*
 * Draws a labelled horizontal line whose colour, label text, length and thickness come from an XML
 * node. LoadControl sizes the control to the label width plus the line length, builds the pen and
 * the line's end points, and hooks LineSeparator_Paint. That handler draws the line between those
 * points on every repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    public partial class xmlcolorseparator : UserControl
    {
        /// <summary>
        /// Pen built in LoadControl and released by Dispose in the designer part; it is null until
        /// LoadControl runs.
        /// </summary>
        private Pen myPen;
        private Point startCoords;
        private Point endCoords;
        private int linewidth;
        private int linethickness;

        public xmlcolorseparator()
        {
            InitializeComponent();

            
        }
        /// <summary>
        /// Colour name taken from the color attribute; Color.FromName turns it into a Color.
        /// </summary>
        private String separatorColor = "";
        /// <summary>
        /// LoadControl takes the XML from the vmp tree and populates the control properties with information from the dom
        /// </summary>
        /// <param name="control"></param>
        public bool LoadControl(XmlNode control)
        {
            // Each of the color, label, size and thickness attributes must be present, because
            // reading Value on a missing one throws NullReferenceException; non-numeric size or
            // thickness makes Convert throw FormatException.
            separatorColor = control.Attributes["color"].Value;
            lblName.Text = control.Attributes["label"].Value;
            linewidth = Convert.ToInt32(control.Attributes["size"].Value);
            linethickness = Convert.ToInt16(control.Attributes["thickness"].Value);


            // Disposing the previous pen lets LoadControl run again without keeping the old pen
            // alive.
            myPen?.Dispose();
            myPen = new Pen(Color.FromName(separatorColor), linethickness);
            AutoSize = false;

            // Both branches lay out the control the same way: the label sits at the origin, and
            // the control is as wide as the label plus size and as tall as the label.
            if (linethickness > Height)
            {
                lblName.Location = new Point(0, 0);
                Size = new Size(lblName.Width + linewidth, lblName.Height);

                if (lblName.Width > 150)
                {
                    // The line runs at half the label height, from two pixels right of the label
                    // to x = 150 + size. For example, a 40-pixel-wide, 13-pixel-high label with
                    // size 100 draws from (42, 6) to (250, 6).
                    startCoords = new Point(lblName.Width + 2, lblName.Height / 2);
                    endCoords = new Point(150 + linewidth, lblName.Height / 2);
                }
                else
                {
                    startCoords = new Point(lblName.Width + 2, lblName.Height / 2);
                    endCoords = new Point(150 + linewidth, lblName.Height / 2);
                }
            }
            else
            {
                lblName.Location = new Point(0, 0);
                Size = new Size(lblName.Width + linewidth, lblName.Height);

                if (lblName.Width > 150)
                {
                    startCoords = new Point(lblName.Width + 2, lblName.Height / 2);
                    endCoords = new Point(150 + linewidth, lblName.Height / 2);
                }
                else
                {
                    startCoords = new Point(lblName.Width + 2, lblName.Height / 2);
                    endCoords = new Point(150 + linewidth, lblName.Height / 2);
                }
            }

            
            Paint += LineSeparator_Paint;

            return true;
        }


        /// <summary>
        /// Draws with the pen and points set by the latest LoadControl call.
        /// </summary>
        void LineSeparator_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.DrawLine(myPen, startCoords, endCoords);
        }
    }
}
