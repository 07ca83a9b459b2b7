/*
 * A settings panel for a background image. The user picks a file, which is copied into the
 * backgrounds folder if it lies outside it, stored as a path relative to the data folder, shown as
 * a thumbnail and passed to the renderer. The border colour, the path, the mask and the flag to
 * reuse the image as foreground all go through one shared ValueChanged handler, which saves the
 * panel into the render's XML root and refreshes. apply and LoadFromXML set ignoreEvent, so the
 * control updates they make are not saved back.
 */
#pragma warning disable 108, 114

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace EvmeMex
{
    public class BackgroundImageControl : UserControl, ThumbnailPanelHost, IXmlControl
    {
        public ThumbnailPanel TParent { get; set; }

        public string ThumbnailFolderName { get { return "backgroundimage"; } }
        /// <summary>
        /// Set while code fills the controls, so ValueChanged does not save or refresh half-loaded
        /// values.
        /// </summary>
        private bool ignoreEvent;
        private int m_index;
        public string XmlID { get; set; }

        private IContainer components;
        private Button btnBrowseFiles;
        private TextBox txtFilePath;
        private Label label93;
        private Button img1;
        private xmlcolorpicker2 BorderColourPicker;
        private OpenFileDialog fileChooser;
        public ForegroundImageMask foregroundImageMask1;
        private CheckBox chkForegeround;
        private TextBox txtName;

        public void LoadFromXML(XMLData data)
        {
            ignoreEvent = true;

            txtName.Text        = data.GetData2("name", "Unknown");
            m_index             = data.GetDataAsInt2("index", 0);
            TParent.SelectedIndex    = m_index;

            string fileName = data.GetData("filepath");
            // A missing file or a thumbnail that cannot be made ends the load here, so the border
            // colour and foreground flag keep their current values.
            if (!LoadImage(fileName)) { ignoreEvent = false; return; }

            LWXml.LoadControlFromAttribute(BorderColourPicker, "bordercolour", data);

            // Without the attribute the checkbox keeps its state; bool.Parse throws on text that
            // is not true or false.
            string foregroundEn = data.GetData("usealsoasforeground");
            if (foregroundEn != null)
                chkForegeround.Checked = bool.Parse(foregroundEn);
            foregroundImageMask1.Enabled = chkForegeround.Checked;

            ignoreEvent = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("filepath", txtFilePath.Text);
            data.AddData("bordercolour", BorderColourPicker.getColour());
            data.AddData("usealsoasforeground", chkForegeround.Checked);
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);
        }

        /// <summary>
        /// Loads preset index with events off, saves it into the render's XML root, then reloads
        /// the background and refreshes only if the reload succeeds.
        /// </summary>
        public void apply(int index)
        {
            m_index = index;

            ignoreEvent = true;
            Globals.DefaultXML.LoadFromXML(this, index);
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

            if (!Globals.FindLSParent(this).Render.LoadBG()) { ignoreEvent = false; return; }

            Globals.RefreshRender(this, 0, true);
            ignoreEvent = false;
        }

        public BackgroundImageControl()
        {
            InitializeComponent();
            // Defaults are set with events off, because InitializeComponent has already wired
            // CheckedChanged to ValueChanged.
            ignoreEvent = true;
            foregroundImageMask1.Enabled = false;
            chkForegeround.Checked = false;
            ignoreEvent = false;
        }

        private void btnBrowseFiles_Click(object sender, EventArgs e)
        {
            // Serves both the browse button and the thumbnail button; a cancelled or failed pick
            // skips this refresh.
            if (!BrowseForFile()) { return; }
            Globals.RefreshRender(this, 0, true);
        }

        private bool LoadImage(string filename)
        {
            // filename is taken relative to Globals.SMDATA_DIR and appended as it is, with no
            // separator added.
            string fileName = Globals.SMDATA_DIR + filename;

            if (!File.Exists(fileName)) { return false; }
            var thumbnail = LoadThumbnail.Load(fileName, img1.Size);
            if (thumbnail == null) { return false; }

            img1.BackgroundImage = thumbnail;
            // Setting the text raises TextChanged when it differs, and outside ignoreEvent that
            // runs ValueChanged, which saves the panel and refreshes before the caller goes on.
            txtFilePath.Text = filename;

            return true;
        }

        private bool BrowseForFile()
        {
            fileChooser.Multiselect = false;
            fileChooser.CheckFileExists = true;
            // The dialog opens in the backgrounds folder and accepts only a single existing file.
            fileChooser.InitialDirectory = Globals.BACKGROUNDS_DIR;

            DialogResult result = fileChooser.ShowDialog();
            if (result != DialogResult.OK) { return false; }

            string restOfPath;
            //check if this is a file in resources. if not copy it
            // The chosen path is compared and stored with backslashes, as the data folder is named.
            string concatPath = Path.GetDirectoryName(fileChooser.FileName).Replace('/', '\\') + "\\";
            // The file's folder, with a trailing backslash, is checked against BACKGROUNDS_DIR
            // ignoring letter case, so files in its subfolders also count as inside.
            bool fileExistsInResourcesFolder = concatPath.StartsWith(Globals.BACKGROUNDS_DIR, StringComparison.CurrentCultureIgnoreCase);
            if (!fileExistsInResourcesFolder)
            {
                // A file from elsewhere is copied into BACKGROUNDS_DIR under its own name, and the
                // path then points at the copy, so D:\Pics\sky.png becomes BACKGROUNDS_DIR plus
                // sky.png.
                bool success = CopyFileToResources(fileChooser.FileName);
                if (!success) { return false; }
                restOfPath = Globals.BACKGROUNDS_DIR + fileChooser.SafeFileName;
            }
            else
            {
                restOfPath = fileChooser.FileName.Replace('/', '\\');
            }

            // The data folder is cut off in any letter case, so the stored path is relative and keeps
            // the file's own case. For example, with a data folder of C:\Data\, c:\data\Bg\sky.png
            // becomes Bg\sky.png.
            if (restOfPath.StartsWith(Globals.SMDATA_DIR, StringComparison.CurrentCultureIgnoreCase)) restOfPath = restOfPath.Substring(Globals.SMDATA_DIR.Length);

            if (!LoadImage(restOfPath)) { return false; }
            // The variable now holds whether the renderer accepted the image path.
            fileExistsInResourcesFolder = LWHelper.SVSetBGImageFile(Globals.FindLSParent(this).Render.LW, restOfPath);
            if (!fileExistsInResourcesFolder) { return false; }

            return true;
        }

        private bool CopyFileToResources(string path)
        {
            string dest = Globals.BACKGROUNDS_DIR + Path.GetFileName(path);

            // The user must confirm the copy; if a file of that name already exists, a second
            // prompt that defaults to No must also be accepted before it is overwritten.
            DialogResult result = MessageBox.Show(this, strings.COPYFILE, strings.FILECOPY, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes) { return false; }
            if (File.Exists(dest))
            {
                result = MessageBox.Show(strings.OVERWRITEFILE, strings.COPYIMAGE, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes) { return false; }
            }

            try
            {
                File.Copy(path, dest, true);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // I/O and access failures are shown to the user; other exception types leave the
                // method.
                var message = String.Format("{0} - {1}", strings.ERRFILECOPY, e.Message);
                MessageBox.Show(message);
                return false;
            }
        }

        /// <summary>
        /// Shared handler for the checkbox, border picker, path box and mask control, told apart by
        /// the sender's Name; any other sender returns without saving.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvent) { return; }

            bool success = false;
            switch (((Control)sender).Name)
            {
                case "chkForegeround":
                    // The mask control can be used only while the image is also used as
                    // foreground.
                    foregroundImageMask1.Enabled = chkForegeround.Checked;
                    break;
                case "BorderColourPicker":
                    // Channels are scaled from 0 to 255 down to 0 to 1, so 255 gives 1.0; if the
                    // renderer rejects the border colour, nothing is saved.
                    Color clr = BorderColourPicker.getColour();
                    float R = clr.R / 255.0f;
                    float G = clr.G / 255.0f;
                    float B = clr.B / 255.0f;

                    success = LWHelper.SVSetBGImageBorder(Globals.FindLSParent(this).Render.LW, R, G, B);
                    if (!success) { return; }

                    break;
                case "txtFilePath":
                // These senders need only the save and refresh below.
                case "foregroundImageMask1":
                    break;

                default:
                    return;

            }

            // Every accepted change is saved into the render's XML root, and then the view is
            // refreshed.
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

            Globals.RefreshRender(this, 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BackgroundImageControl));
            this.fileChooser = new OpenFileDialog();
            this.foregroundImageMask1 = new ForegroundImageMask();
            this.BorderColourPicker = new xmlcolorpicker2();
            this.btnBrowseFiles = new Button();
            this.txtFilePath = new TextBox();
            this.label93 = new Label();
            this.img1 = new Button();
            this.chkForegeround = new CheckBox();
            this.txtName = new TextBox();
            this.SuspendLayout();
            // 
            // fileChooser
            // 
            resources.ApplyResources(this.fileChooser, "fileChooser");
            // 
            // foregroundImageMask1
            // 
            resources.ApplyResources(this.foregroundImageMask1, "foregroundImageMask1");
            this.foregroundImageMask1.Name = "foregroundImageMask1";
            this.foregroundImageMask1.XmlID = "\\Background\\Image\\ImgMask";
            this.foregroundImageMask1.Value_Changed += new EventHandler(this.ValueChanged);
            // 
            // BorderColourPicker
            // 
            resources.ApplyResources(this.BorderColourPicker, "BorderColourPicker");
            this.BorderColourPicker.Description = "Border Colour";
            this.BorderColourPicker.Name = "BorderColourPicker";
            this.BorderColourPicker.ValueChanged += new EventHandler(this.ValueChanged);
            // 
            // btnBrowseFiles
            // 
            resources.ApplyResources(this.btnBrowseFiles, "btnBrowseFiles");
            this.btnBrowseFiles.Name = "btnBrowseFiles";
            this.btnBrowseFiles.UseVisualStyleBackColor = true;
            this.btnBrowseFiles.Click += new EventHandler(this.btnBrowseFiles_Click);
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.TextChanged += new EventHandler(this.ValueChanged);
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // img1
            // 
            resources.ApplyResources(this.img1, "img1");
            this.img1.Name = "img1";
            this.img1.UseVisualStyleBackColor = true;
            this.img1.Click += new EventHandler(this.btnBrowseFiles_Click);
            // 
            // chkForegeround
            // 
            resources.ApplyResources(this.chkForegeround, "chkForegeround");
            this.chkForegeround.Name = "chkForegeround";
            this.chkForegeround.UseVisualStyleBackColor = true;
            this.chkForegeround.CheckedChanged += new EventHandler(this.ValueChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // BackgroundImageControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkForegeround);
            this.Controls.Add(this.foregroundImageMask1);
            this.Controls.Add(this.BorderColourPicker);
            this.Controls.Add(this.btnBrowseFiles);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.label93);
            this.Controls.Add(this.img1);
            this.Name = "BackgroundImageControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
