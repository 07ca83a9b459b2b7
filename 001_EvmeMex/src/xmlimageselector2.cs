/*
 * Shows a thumbnail of an image file and lets the user pick another by clicking it. LoadControl
 * must run first: it reads the "lw" child of a control node into m_data, either from its "value"
 * attribute or through GetLW with the handle. On Load, the stored relative path is joined with
 * SMDATA_DIR, shown, and written back through SetLW. A click opens a file dialog, makes sure the
 * file lies under TEXTURES_DIR (offering to copy it there), shows it, stores its path from the
 * "textures" folder on, writes it with SetLW and calls LWHelper.MERefresh.
 */
namespace EvmeMex
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// Summary description for xmlimageselector.
	/// </summary>
	public class xmlimageselector2 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Handle given to LoadControl; every SetLW and MERefresh call uses it.
		/// </summary>
		private int m_lwhandle;
		private System.Windows.Forms.PictureBox pbPreview;
		private System.Windows.Forms.ToolTip ttipImage;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// S holds the image path relative to SMDATA_DIR, such as "textures\wood\oak.jpg" after a
		/// click.
		/// </summary>
		private Str m_data = new Str();

		private static string ImageSizeString = "{0} x {1} px";
		private static string FileSelectionFilter= "JPG files (*.jpg)|*.jpg|BMP files (*.bmp)|*.bmp|GIF files (*.gif)|*.gif|PNG files (*.png)|*.png|TIFF files (*.tif)|*.tif|All files (*.*)|*.*";
		public xmlimageselector2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Padding = new Padding(2);
			this.AutoSize = false;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		}

		/// <summary>
		/// If the file cannot be loaded, the preview and tooltip stay unchanged and no message is
		/// shown. The original image is disposed once its scaled copy is made, which releases the
		/// file.
		/// </summary>
		private void RefreshImageInfo(string fullpath)
		{
			Image img = null;
            try
            {
                img = Image.FromFile(fullpath);
            } catch(Exception)
            {
                return;
            }            

			ttipImage.SetToolTip(this.pbPreview, "Directory : " + fullpath + ", Image Size : " + string.Format(ImageSizeString, img.Width, img.Height));
			pbPreview.BackgroundImage = resizeImage(img, pbPreview.Size);
			pbPreview.BackgroundImageLayout = ImageLayout.Center;
			img.Dispose();
        }

        /// <summary>
        /// Returns true at once when the file's folder starts with TEXTURES_DIR (case-insensitive).
        /// Otherwise it offers to copy the file and loops the folder browser until a folder under
        /// TEXTURES_DIR is chosen or the user cancels. On success spath is replaced by the copy's
        /// path, so the caller uses the copy.
        /// </summary>
        private bool validateFolder(ref string spath)
        {
            //Validate current path
            string dir = Path.GetDirectoryName(spath);
            if (dir.StartsWith(Globals.TEXTURES_DIR, StringComparison.CurrentCultureIgnoreCase))
            {
                //Base DIR is OK
                return true;
            }
            
            //Ask user to copy!
            DialogResult resp = MessageBox.Show(this, strings.COPYFILE, strings.FILECOPY, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            if(resp != DialogResult.Yes)
                return false;

            //Ask destination
            bool bPathOK = false;
            do
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.SelectedPath = Globals.TEXTURES_DIR;
                resp = dlg.ShowDialog(); 
                
                if(resp == DialogResult.Cancel)
                    return false;
                
                // The added backslash makes GetDirectoryName return the chosen folder itself:
                // "C:\t\a" + "\\" gives "C:\t\a", not "C:\t".
                dir = Path.GetDirectoryName(dlg.SelectedPath + "\\");
                dlg.Dispose();
                
                if(!dir.StartsWith(Globals.TEXTURES_DIR, StringComparison.CurrentCultureIgnoreCase))
                {
                    MessageBox.Show(strings.SELECTLIBPATH);
                    bPathOK = false;
                } else
                    bPathOK = true;

            } while(bPathOK == false);
            
            string sDestfile = dir + "\\" + Path.GetFileName(spath);
            
            //Ask to overwrite
            if(File.Exists(sDestfile))
            {
                // The overwrite prompt defaults to No, and No abandons the copy.
                if(MessageBox.Show(strings.OVERWRITEFILE, strings.COPYIMAGE, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return false;
            }		
						
            try
            {
                File.Copy(spath, sDestfile, true);
                spath = sDestfile;
            }
            catch(Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                MessageBox.Show(strings.ERRFILECOPY);
                return false;
            }
            return true;
		}		
		/// <summary>
		/// Scales by the smaller of the two ratios so the whole image fits. For example, 400 x 200
		/// into 100 x 100 gives ratios 0.25 and 0.5, so 0.25 is used and the result is 100 x 50.
		/// Any failure shows its message and returns a 1 x 1 bitmap.
		/// </summary>
		private static System.Drawing.Image resizeImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
		{
			try
			{
				// Get the current dimensions.
				int sourceWidth = imgToResize.Width;
				int sourceHeight = imgToResize.Height;
				// Init the resize/destination values
				float perc = 0;
				float percWidth = 0;
				float percHeight = 0;
				// Calculate the two percentages
				percWidth = (float)size.Width / (float)sourceWidth;
				percHeight = (float)size.Height/ (float)sourceHeight;
				// Determine what the % is woth
				if(percHeight < percWidth)
				{
					perc = percHeight;
				}
				else
				{
					perc = percWidth;
				}
				// Calculate the output image sizes.
				// At least one pixel each way, as a Bitmap cannot be empty.
				int destWidth = Math.Max(1, (int)(sourceWidth * perc));
				int destHeight = Math.Max(1, (int)(sourceHeight * perc));
				System.Drawing.Bitmap b = new System.Drawing.Bitmap(destWidth, destHeight);
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage((System.Drawing.Image)b);
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
				g.Dispose();
				return (System.Drawing.Image)b;
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message);
                System.Drawing.Bitmap bErr = new System.Drawing.Bitmap(1, 1);
				return bErr;
			}
		}

		/// <summary>
		/// RefreshImageInfo swallows image load failures itself; this catch reports errors from
		/// path building or SetLW.
		/// </summary>
		private void xmlimageselector_Load(object sender, System.EventArgs e)
		{
			try
			{
                string sFullPath = Path.Combine(Globals.SMDATA_DIR, m_data.S);
				
				this.RefreshImageInfo(sFullPath);
				m_data.SetLW(m_lwhandle, false);
			}
			catch(Exception ex)
			{
                MessageBox.Show("Error: " + ex.Message, "Error loading control values");
			}
		}

		/// <summary>
		/// Returns false when there is no "lw" child or FromXml fails. Without loadfromlw, S is
		/// taken from the node's "value" attribute and the result is true; otherwise the result of
		/// GetLW is returned.
		/// </summary>
		public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
		{
			XmlNode data = control.SelectSingleNode("lw");
			if(data == null)
			{
				return false;
			}
			m_lwhandle = handle;
			if(!m_data.FromXml(data))
			{
				return false;
			}
			if(!loadfromlw)
			{
				m_data.S = data.Attributes["value"].Value;
			} 
			else
			{
				return m_data.GetLW(handle);
			}
            return true;
		}

		private void pbPreview_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofdlg = new OpenFileDialog();
			ofdlg.Filter = xmlimageselector2.FileSelectionFilter;
			ofdlg.RestoreDirectory = true;
			ofdlg.InitialDirectory = Globals.UPDATEDIMAGEDIR;

            DialogResult resp = ofdlg.ShowDialog();
            string sSelected = ofdlg.FileName;
			ofdlg.Dispose();

            if (resp != DialogResult.OK)
	        {
                return;
	        }

            //Update path
            Globals.UPDATEDIMAGEDIR = Path.GetDirectoryName(sSelected);
            
            if(!validateFolder(ref sSelected))
                return;

            this.RefreshImageInfo(sSelected);
            
            //Find dir in path so we can store only local path...
            int path_ini = sSelected.LastIndexOf("\\textures\\");
            // The substring starts after the backslash before "textures":
            // "C:\x\textures\wood\oak.jpg" gives "textures\wood\oak.jpg". Without that folder, -1
            // + 1 keeps the full path.
            m_data.S = sSelected.Substring(path_ini + 1);
            m_data.SetLW(m_lwhandle, false);

            LWHelper.MERefresh(m_lwhandle, 2);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.ttipImage = new System.Windows.Forms.ToolTip( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.pbPreview ) ).BeginInit();
            this.SuspendLayout();
            // 
            // pbPreview
            // 
            this.pbPreview.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPreview.Location = new System.Drawing.Point( 2, 2 );
            this.pbPreview.Margin = new System.Windows.Forms.Padding( 0 );
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size( 100, 100 );
            this.pbPreview.TabIndex = 3;
            this.pbPreview.TabStop = false;
            this.pbPreview.Click += new System.EventHandler( this.pbPreview_Click );
            // 
            // xmlimageselector2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add( this.pbPreview );
            this.Margin = new System.Windows.Forms.Padding( 0 );
            this.Name = "xmlimageselector2";
            this.Padding = new System.Windows.Forms.Padding( 2 );
            this.Size = new System.Drawing.Size( 104, 104 );
            this.Load += new System.EventHandler( this.xmlimageselector_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.pbPreview ) ).EndInit();
            this.ResumeLayout( false );

		}
		#endregion
	}
}
