using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>Lays the fields of the code-built panels out in rows: a caption on the left, the field beside it.</summary>
    static class FieldRows
    {
        public const int FieldLeft = 110;

        /// <summary>Adds a row under the last one, fits the parent's height to the rows and returns the field.</summary>
        public static T Add<T>(Control parent, string caption, T field) where T : Control
        {
            int y = 4;
            foreach (Control c in parent.Controls) y = System.Math.Max(y, c.Bottom + 4);
            if (caption != null)
            {
                parent.Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(4, y + 3) });
                field.Location = new Point(FieldLeft, y);
            }
            else
            {
                field.Location = new Point(4, y);
            }
            parent.Controls.Add(field);
            parent.Height = field.Bottom + 4;
            return field;
        }

        /// <summary>Shows a value in a number field, held to the field's range.</summary>
        public static void Show(NumericUpDown field, decimal value)
        {
            field.Value = System.Math.Min(System.Math.Max(value, field.Minimum), field.Maximum);
        }

        public static NumericUpDown Number(decimal min, decimal max, int decimals)
        {
            return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Increment = decimals > 0 ? 0.1m : 1, Width = 80 };
        }
    }
}
