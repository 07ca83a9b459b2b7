using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// Asked when a dropped material has the name of one the model holds already: rename the
    /// incoming one, replace the existing one, or use the existing one. The caller reads the
    /// choice after OK; Cancel does nothing.
    /// </summary>
    public class renamereplaceuseexisting : Form
    {
        private Button btnUseExisting;

        public renamereplaceuseexisting()
        {
            Text = strings.REPLACEMAT;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(372, 72);
            Controls.Add(new Label { Text = strings.MATEXIST, Location = new Point(8, 10), AutoSize = true });
            Controls.Add(Choice(strings.RENAMEMAT, 8, () => Rename = true));
            Controls.Add(Choice(strings.REPLACEMAT, 98, () => Replace = true));
            Controls.Add(btnUseExisting = Choice("Use existing", 188, () => UseExisting = true));
            Button cancel = Choice("Cancel", 278, () => { });
            cancel.DialogResult = DialogResult.Cancel;
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        private Button Choice(string text, int x, Action choose)
        {
            var button = new Button { Text = text, Location = new Point(x, 38), Size = new Size(86, 23), DialogResult = DialogResult.OK };
            button.Click += (s, e) => choose();
            return button;
        }

        public bool Rename { get; private set; }
        public bool Replace { get; private set; }
        public bool UseExisting { get; private set; }

        /// <summary>Without a primitive to assign to, using the existing material means nothing.</summary>
        public void HideUseExisting()
        {
            btnUseExisting.Visible = false;
        }
    }
}
