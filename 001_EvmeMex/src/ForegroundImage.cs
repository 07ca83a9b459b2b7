/*
 * Edits the foreground image settings in two ways. apply takes a preset from the defaults, saves
 * the whole control into the render settings, has the renderer load the foreground and refreshes
 * only if that load succeeds. A user edit, made by leaving the path box or picking a file, names
 * the settings custom, saves them, sends the path straight to the renderer and refreshes.
 * ignoreEvents keeps both loading and apply from triggering the user-edit path. TParent must be
 * set before LoadFromXML, which moves its selection to the stored index.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// An image in front of the scene, the foreground/image element: the image file, relative to
    /// the smdata folder. Its presets come from defaults.xml like the fog panels'.
    /// </summary>
    public class ForegroundImage : UserControl, ThumbnailPanelHost, IXmlControl
    {
        private TextBox txtName = new TextBox { ReadOnly = true, Width = 150 };
        private TextBox txtFilePath = new TextBox { Width = 150 };
        private Button btnBrowse = new Button { Text = "...", Width = 30 };
        /// <summary>
        /// The preset index last applied or loaded; a user edit leaves it unchanged, so it is saved
        /// along with the custom values.
        /// </summary>
        private int m_index;
        private bool ignoreEvents;

        public ForegroundImage()
        {
            Width = 300;
            FieldRows.Add(this, "Name", txtName);
            FieldRows.Add(this, "Image", txtFilePath);
            // The browse button is placed by hand to the right of the path box, because FieldRows
            // puts only one field in each row.
            btnBrowse.Location = new System.Drawing.Point(txtFilePath.Right + 4, txtFilePath.Top - 1);
            Controls.Add(btnBrowse);
            // The path is saved and sent once, when focus leaves the box, rather than on every
            // keystroke.
            txtFilePath.Leave += (s, e) => ValueChanged();
            btnBrowse.Click += btnBrowse_Click;
        }

        public ThumbnailPanel TParent { get; set; }

        public string ThumbnailFolderName { get { return "foregroundimage"; } }

        public string XmlID { get; set; }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            txtName.Text = data.GetData2("name", "Unknown");
            m_index = data.GetDataAsInt2("index", 0);
            TParent.SelectedIndex = m_index;
            // A missing filepath keeps whatever the box already shows.
            txtFilePath.Text = data.GetData2("filepath", txtFilePath.Text);
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("filepath", txtFilePath.Text);
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);
        }

        /// <summary>Loads default preset index, saves it to the render settings and has the renderer take it.</summary>
        public void apply(int index)
        {
            m_index = index;
            ignoreEvents = true;
            Globals.DefaultXML.LoadFromXML(this, index);
            new XML(Globals.FindLSParent(this).Render.Root).SaveToXML(this);
            // The view is refreshed only when the renderer reports that it loaded the foreground.
            if (Globals.FindLSParent(this).Render.LoadFG()) Globals.RefreshRender(this, 0, true);
            ignoreEvents = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var chooser = new OpenFileDialog { InitialDirectory = Globals.FOREGROUNDS_DIR, CheckFileExists = true })
            {
                if (chooser.ShowDialog(this) != DialogResult.OK) return;
                string file = chooser.FileName;
                // A file under the smdata folder is stored as the rest of its path after that
                // folder, matched without regard to case; a file anywhere else keeps its full
                // path.
                txtFilePath.Text = file.StartsWith(Globals.SMDATA_DIR, StringComparison.OrdinalIgnoreCase) ? file.Substring(Globals.SMDATA_DIR.Length) : file;
            }
            ValueChanged();
        }

        private void ValueChanged()
        {
            if (ignoreEvents) return;
            // The name no longer matches a preset once a value has been edited by hand.
            txtName.Text = strings.CUSTOMSETTING;
            XMLRender render = Globals.FindLSParent(this).Render;
            new XML(render.Root).SaveToXML(this);
            // Sends the new file to the renderer directly, where apply goes through LoadFG
            // instead.
            LWHelper.SVSetFGFogImageFile(render.LW, txtFilePath.Text);
            Globals.RefreshRender(this, 1, true);
        }
    }
}
