using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// A named colour field of the light, background and foreground panels: the description and a
    /// swatch that opens the colour dialog. ValueChanged is raised with the picker as sender.
    /// </summary>
    public class xmlcolorpicker2 : UserControl
    {
        private Label label = new Label { AutoSize = true, Location = new Point(3, 6) };
        private Button swatch = new Button { FlatStyle = FlatStyle.Flat, Size = new Size(40, 20) };

        public event EventHandler ValueChanged;

        public xmlcolorpicker2()
        {
            Size = new Size(200, 26);
            swatch.Location = new Point(Width - swatch.Width - 3, 3);
            swatch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            swatch.Click += (s, e) =>
            {
                using (var dialog = new ColorDialog { Color = getColour(), FullOpen = true })
                    if (dialog.ShowDialog(this) == DialogResult.OK) setColour(dialog.Color, true);
            };
            Controls.Add(label);
            Controls.Add(swatch);
        }

        public string Description
        {
            set { label.Text = value; }
        }

        public Color getColour()
        {
            return swatch.BackColor;
        }

        /// <summary>Shows a colour; raises ValueChanged only when asked to.</summary>
        public void setColour(Color colour, bool raise)
        {
            swatch.BackColor = colour;
            if (raise && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }
}
