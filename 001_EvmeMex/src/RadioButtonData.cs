/*
 * Describes one output-size choice as a type label, a ratio label and a pixel size, taken from
 * text such as "1920 x 1080", from a Size, or from millimetres converted at a DPI.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvmeMex
{
    class RadioButtonData
    {
        public RadioButtonData(string type, string ratio, string pixels)
        {
            this.type = type.Trim();
            this.ratio = ratio.Trim();
            this.pixels = resFromString(pixels.Trim());
        }
        public RadioButtonData(string type, string ratio, Size pixels)
        {
            this.type = type.Trim();
            this.ratio = ratio.Trim();
            this.pixels = pixels;
        }
        public RadioButtonData(string type, string ratio, double mmWidth, double mmHeight, int dpi)
        {
            this.type = type.Trim();
            this.ratio = ratio.Trim();
            this.mmWidth = mmWidth;
            this.mmHeight = mmHeight;
            this.setDPI(dpi);
        }
        /// <summary>
        /// Uses 25.4 mm per inch and truncates, so 210 mm at 300 DPI gives 2480 pixels.
        /// </summary>
        public void setDPI(double newDPI)
        {
            this.pixels = new Size((int)(this.mmWidth * newDPI / 25.4), (int)(this.mmHeight * newDPI / 25.4));
            this.dpi = newDPI;
        }
        /// <summary>
        /// Takes the first two digit runs; text with fewer than two throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        Size resFromString(string s)
        {
            System.Text.RegularExpressions.MatchCollection mc;
            mc = System.Text.RegularExpressions.Regex.Matches(s, "[0-9]+");
            Size sz = new Size(0, 0);
            sz = new Size(int.Parse(mc[0].Value), int.Parse(mc[1].Value));
            return sz;
        }
        public string type;
        public string ratio;
        public Size pixels;
        public double mmWidth;
        public double mmHeight;
        public double dpi;
    }
}
