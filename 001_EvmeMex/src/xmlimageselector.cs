/*
 * Lets the user pick an image file for one setting described by an XML control node, shows a
 * thumbnail, file name, folder and pixel size, and writes the chosen path back through a Str bound
 * to a handle. LoadControl must run first: it stores the handle and fills the Str either from the
 * node's value attribute or from the handle. On Load, the stored path is resolved against
 * Globals.SMDATA_DIR and previewed. Browse copies a file picked outside Globals.TEXTURES_DIR into
 * it, then stores a path starting at the textures folder and pushes it to the handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    public partial class xmlimageselector : UserControl
    {
        private IContainer components;
        private Button btnSearch;
        private Label lblImageSelection;
        private PictureBox pbPreview;
        private Label lblDirectory;
        private TextBox txtFileName;
        private Label lbImage;
        private TextBox txtDirectory;
        private TextBox txtImageSize;
        private Label lblSize;

        /// <summary>
        /// Holds the current image path in S and moves it to and from the handle.
        /// </summary>
        private Str m_data = new Str();
        private int m_lwhandle;
        private static string FileSelectionFilter = "JPG files (*.jpg)|*.jpg|BMP files (*.bmp)|*.bmp|GIF files (*.gif)|*.gif|PNG files (*.png)|*.png|TIFF files (*.tif)|*.tif|All files (*.*)|*.*";
        private static string ImageSizeString = "{0} x {1} px";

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
            this.lblImageSelection = new Label();
            this.btnSearch = new Button();
            this.pbPreview = new PictureBox();
            this.lblDirectory = new Label();
            this.txtFileName = new TextBox();
            this.lbImage = new Label();
            this.txtDirectory = new TextBox();
            this.txtImageSize = new TextBox();
            this.lblSize = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // lblImageSelection
            // 
            this.lblImageSelection.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblImageSelection.AutoSize = true;
            this.lblImageSelection.Location = new System.Drawing.Point(322, 46);
            this.lblImageSelection.Name = "lblImageSelection";
            this.lblImageSelection.Size = new System.Drawing.Size(83, 13);
            this.lblImageSelection.TabIndex = 5;
            this.lblImageSelection.Text = "Image Selection";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.btnSearch.Location = new System.Drawing.Point(322, 62);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(83, 20);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "Browse";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pbPreview
            // 
            this.pbPreview.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.pbPreview.BorderStyle = ((BorderStyle)(BorderStyle.FixedSingle));
            this.pbPreview.Location = new System.Drawing.Point(12, 5);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(140, 140);
            this.pbPreview.TabIndex = 3;
            this.pbPreview.TabStop = false;
            // 
            // lblDirectory
            // 
            this.lblDirectory.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.lblDirectory.AutoSize = true;
            this.lblDirectory.Location = new System.Drawing.Point(158, 5);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(49, 13);
            this.lblDirectory.TabIndex = 4;
            this.lblDirectory.Text = "Directory";
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.txtFileName.Location = new System.Drawing.Point(161, 62);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(154, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // lbImage
            // 
            this.lbImage.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.lbImage.AutoSize = true;
            this.lbImage.Location = new System.Drawing.Point(158, 46);
            this.lbImage.Name = "lbImage";
            this.lbImage.Size = new System.Drawing.Size(49, 13);
            this.lbImage.TabIndex = 2;
            this.lbImage.Text = "Filename";
            // 
            // txtDirectory
            // 
            this.txtDirectory.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.txtDirectory.Location = new System.Drawing.Point(161, 20);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.ReadOnly = true;
            this.txtDirectory.Size = new System.Drawing.Size(154, 20);
            this.txtDirectory.TabIndex = 5;
            // 
            // txtImageSize
            // 
            this.txtImageSize.Location = new System.Drawing.Point(161, 101);
            this.txtImageSize.Name = "txtImageSize";
            this.txtImageSize.ReadOnly = true;
            this.txtImageSize.Size = new System.Drawing.Size(154, 20);
            this.txtImageSize.TabIndex = 6;
            // 
            // lblSize
            // 
            this.lblSize.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(158, 85);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(59, 13);
            this.lblSize.TabIndex = 7;
            this.lblSize.Text = "Image Size";
            // 
            // xmlimageselector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.txtImageSize);
            this.Controls.Add(this.lblImageSelection);
            this.Controls.Add(this.txtDirectory);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lbImage);
            this.Controls.Add(this.pbPreview);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblDirectory);
            this.Name = "xmlimageselector";
            this.Size = new System.Drawing.Size(415, 153);
            this.Load += new System.EventHandler(this.xmlimageselector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public xmlimageselector()
        {
            InitializeComponent();
            this.Padding = new Padding(2);
        }

        /// <summary>
        /// Name and folder are shown even when the thumbnail fails to load; in that case the old
        /// preview and size text stay.
        /// </summary>
        private void RefreshImageInfo(string fullpath)
        {
            txtFileName.Text = Path.GetFileName(fullpath);
            txtDirectory.Text = Path.GetDirectoryName(fullpath);
            Image img = LoadThumbnail.Load(fullpath, pbPreview.Size);
            if (img == null) return;
            pbPreview.BackgroundImage = img;
            pbPreview.BackgroundImageLayout = ImageLayout.None;
            txtImageSize.Text = string.Format(ImageSizeString, img.Width, img.Height);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgFile = new OpenFileDialog();
            dlgFile.Filter = FileSelectionFilter;
            dlgFile.RestoreDirectory = true;
            dlgFile.InitialDirectory = Globals.TEXTURES_DIR;
            DialogResult dlgresult = dlgFile.ShowDialog();
            string path = dlgFile.FileName;
            dlgFile.Dispose();
            if (dlgresult != DialogResult.OK) return;
            // validateFolder may replace path with the location of the copy.
            if (!validateFolder(ref path)) return;
            RefreshImageInfo(path);
            // Keeps the part from "textures\" on: for example, X:\data\textures\wood\oak.jpg
            // stores textures\wood\oak.jpg. With no such segment, LastIndexOf gives -1 and the
            // full path is kept.
            int sp = path.LastIndexOf("\\textures\\");
            m_data.S = path.Substring(sp+1);
            m_data.SetLW(m_lwhandle, false);
            LWHelper.MERefresh(m_lwhandle, 2);
        }

        private bool validateFolder(ref string spath)
        {
            string dname = Path.GetDirectoryName(spath);
            // Files already under the textures folder, matched by a case-insensitive prefix check,
            // are used in place without copying.
            if (dname.StartsWith(Globals.TEXTURES_DIR, StringComparison.CurrentCultureIgnoreCase)) return true;
            DialogResult ret = MessageBox.Show(this, strings.COPYFILE, strings.FILECOPY, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            if (ret != System.Windows.Forms.DialogResult.Yes) return false;
            bool bvalid = false;
            FolderBrowserDialog dlgFolderBrowser;
            // Repeats until the chosen folder lies under the textures folder or the user cancels.
            do
            {
                dlgFolderBrowser = new FolderBrowserDialog();
                dlgFolderBrowser.SelectedPath = Globals.TEXTURES_DIR;
                ret = dlgFolderBrowser.ShowDialog();
                if (ret == DialogResult.Cancel) { dlgFolderBrowser.Dispose(); return false; }
                // Appending a separator makes GetDirectoryName return the selected folder itself;
                // for example, ...\textures\wood plus "\" gives ...\textures\wood.
                dname = Path.GetDirectoryName(dlgFolderBrowser.SelectedPath + "\\");
                dlgFolderBrowser.Dispose();

                //test if we are in path
                if (!dname.StartsWith(Globals.TEXTURES_DIR, StringComparison.CurrentCultureIgnoreCase))
                {
                    MessageBox.Show(strings.SELECTLIBPATH);
                    bvalid = false;
                }
                else
                {
                    bvalid = true;
                }

            } while (bvalid != true);

            string newpath = dname + "\\" + Path.GetFileName(spath);
            if (File.Exists(newpath))
            {
                // No is the default button, so pressing Enter keeps the existing file.
                if (MessageBox.Show(strings.OVERWRITEFILE, strings.COPYIMAGE, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No) return false;
            }

            try
            {
                File.Copy(spath, newpath, true);
                // The caller's path is updated only after a successful copy.
                spath = newpath;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // I/O and access failures are handled here. Other copy failures propagate to the
                // caller.
                MessageBox.Show(strings.ERRFILECOPY);
                return false;
            }
            return true;
        }

        private void xmlimageselector_Load(object sender, EventArgs e)
        {
            string path = Path.Combine(Globals.SMDATA_DIR, m_data.S);
            RefreshImageInfo(path);
            m_data.SetLW(m_lwhandle, false);
        }

        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            // The label attribute is read before any check, and the handle is stored before
            // FromXml runs. The method returns false when there is no lw child or FromXml fails.
            lblImageSelection.Text = control.Attributes["label"].Value;

            XmlNode node = control.SelectSingleNode("lw");
            if (node == null) return false;
            m_lwhandle = handle;
            

            if (!m_data.FromXml(node)) return false;

            if (!loadfromlw)
            {
                // Without loadfromlw, the path comes from the node's value attribute rather than
                // from the handle.
                m_data.S = node.Attributes["value"].Value;
            }
            else
            {
                m_data.GetLW(handle);
            }

            return true;
        }



    }
}
