using System;
using System.Windows.Forms;


namespace EvmeMex
{
    public partial class Background3DHDRI : UserControl, ThumbnailPanelHost, IXmlControl
    {
        public string XmlID { get; set; }

        private int m_index = 0;
        bool ignoreevents = false;

        public Background3DHDRI()
        {
            InitializeComponent();
        }

        #region XML
        /// <summary>
        /// Missing keys fall back to "none", 0 and "Unknown". TParent must be set first, since the
        /// thumbnail is reselected here.
        /// </summary>
        public void LoadFromXML(XMLData data)
        {
            ignoreevents = true;

            this.txtFilePath.Text = data.GetData2("filepath", "none");
            this.csTwist.setValue(data.GetDataAsInt2("twist", 0), true);
            this.txtName.Text = data.GetData2("name", "Unknown");
            this.m_index = data.GetDataAsInt2("index", 0);
            this.TParent.SelectedIndex = this.m_index;

            ignoreevents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("filepath", this.txtFilePath.Text);
            data.AddData("twist", this.csTwist.Value);

            //extra stuff
            data.AddData("index", this.m_index);
            data.AddData("name", this.txtName.Text);
        }
        #endregion

        #region ThumbnailPanel
        public ThumbnailPanel TParent { get; set; }
        public String ThumbnailFolderName
        {
            get { return "backgroundhdri"; }
        }
        #endregion

        /// <summary>
        /// Defaults go into the controls, the controls into the render XML, and then LoadBG runs;
        /// the preview refreshes only if LoadBG succeeds.
        /// </summary>
        public void apply(int index)
        {
            m_index = index;
            ignoreevents = true;

            //load defaults into our local xml
            Globals.DefaultXML.LoadFromXML(this, index);

            //load the intire dialogs settings into our xml
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

            //load p3dbg realtime
            Boolean v = Globals.FindLSParent(this).Render.LoadBG();
            if (!v)
            {
                ignoreevents = false;
                return;
            }

            //refresh the render with new background
            Globals.RefreshRender(this, 0, true);

            ignoreevents = false;
        }

        private void twinst_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreevents)
                return;

            Boolean v = LWHelper.SVSetBGHDRITwist(Globals.FindLSParent(this).Render.LW, (float)this.csTwist.Value);
            // If the live twist cannot be set, the name stays and nothing is saved.
            if (!v)
                return;

            this.txtName.Text = strings.CUSTOMSETTING;
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
            Globals.RefreshRender(this, 1, true);
        }

        private void btnBrowseFiles_Click(object sender, EventArgs e)
        {
            if (!BrowseForFile())
                return;
            Globals.RefreshRender(this, 0, true);
        }

        private Boolean BrowseForFile()
        {
            //allow the selection of a file
            this.fileChooser.Multiselect = false;
            this.fileChooser.CheckFileExists = true;
            this.fileChooser.InitialDirectory = Globals.HDRI_DIR;
            DialogResult result = this.fileChooser.ShowDialog();
            if (result != DialogResult.OK)
                return false;

            //if it is not in our image folder copy it over
            String path;
            // GetDirectoryName drops the trailing separator, so one is added before the
            // case-insensitive prefix test against HDRI_DIR. The chosen path is compared and stored
            // with backslashes, as the data folder is named.
            String dir = System.IO.Path.GetDirectoryName(fileChooser.FileName).Replace('/', '\\') + @"\";
            Boolean copied = dir.StartsWith(Globals.HDRI_DIR, StringComparison.CurrentCultureIgnoreCase);
            // Files outside HDRI_DIR are copied in first and then referenced by their new location
            // there.
            if (copied == false)
            {
                Boolean c = CopyFileToResources(fileChooser.FileName);
                if (c == false)
                    return false;
                path = Globals.HDRI_DIR + fileChooser.SafeFileName;
            }
            else
                path = fileChooser.FileName.Replace('/', '\\');

            //remove the smdata path by getting our datafolder and removing it
            path = path.Replace(Globals.SMDATA_DIR, "");

            this.txtFilePath.Text = path;
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
            return LWHelper.SVSetBGHDRIFile(Globals.FindLSParent(this).Render.LW, path);
        }

        private Boolean CopyFileToResources(String path)
        {
            //create the new path
            String p = Globals.HDRI_DIR + System.IO.Path.GetFileName(path);

            //if we already have a file in location ask user if they want to overwrite
            if (System.IO.File.Exists(p))
            {
                // Button2 makes No the default, so pressing Enter keeps the existing file.
                DialogResult d = MessageBox.Show(strings.OVERWRITEFILE, strings.COPYIMAGE, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (d != DialogResult.Yes)
                    return false;
            }

            try
            {
                // Overwrite is true because either the user agreed above or no file existed.
                System.IO.File.Copy(path, p, true);
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                // I/O and access failures are reported here; any other exception reaches the
                // caller.
                string error = e.Message;
                String s = String.Format("{0} - {1}", strings.ERRFILECOPY, error);
                MessageBox.Show(s);
                return false;
            }

            return true;
        }
    }
}
