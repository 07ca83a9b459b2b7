/*
 * Shows a dialog where the user picks where a preview render goes: full screen, back to the caller
 * as a frame render, or to a disk file, with render mode, material mode and resolution options for
 * the disk case. Initialise stores the settings node and fills the resolution list, so it must run
 * before the dialog is shown. The Load handler then sets default selections while the ignoreevents
 * flag is raised. The three selection handlers share that flag, so selections they change
 * themselves do not run other handlers. On Render, the target index picks full screen
 * (FullPreview), disk (FullPreview or OfflineRender), or a close with OK that the caller reads
 * through DoFrameRender.
 */
namespace EvmeMex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using EvmeMex.Properties;

    public class PreviewMenu : Form
    {
        /// <summary>
        /// Settings node from Initialise; its "frame", "style" and "file" children are read here,
        /// and the node is passed to the preview and render forms.
        /// </summary>
        XmlNode m_settings;
        /// <summary>
        /// While true, every SelectedIndexChanged handler returns at once; each handler raises it
        /// during its own work so that the selections it sets do not run the other handlers.
        /// </summary>
        bool ignoreevents;
        /// <summary>
        /// Set to true only when the frame target is chosen; Load resets it to false so that a
        /// reused dialog does not report an earlier choice.
        /// </summary>
        bool doframerender;


        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose( );
                }
            }
            base.Dispose( disposing );
        }

        #region Visual Studio Generated Design

        /// <summary>
        /// cbTarget, cbRender and cbMaterial each get three items here, and the handlers below rely
        /// on those indices 0 to 2; cbRes gets no items here, because SetResolutionData fills it.
        /// </summary>
        private void InitializeComponent( )
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewMenu));
            this.grpDisk = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.cbRes = new System.Windows.Forms.ComboBox();
            this.cbRender = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTarget = new System.Windows.Forms.ComboBox();
            this.btnRender = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.examplePictureBox = new System.Windows.Forms.PictureBox();
            this.exampleGroupBox = new System.Windows.Forms.GroupBox();
            this.saveFileDialogChooser = new System.Windows.Forms.SaveFileDialog();
            this.grpDisk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.examplePictureBox)).BeginInit();
            this.exampleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDisk
            // 
            resources.ApplyResources(this.grpDisk, "grpDisk");
            this.grpDisk.Controls.Add(this.label5);
            this.grpDisk.Controls.Add(this.btnBrowse);
            this.grpDisk.Controls.Add(this.txtFile);
            this.grpDisk.Controls.Add(this.cbRes);
            this.grpDisk.Controls.Add(this.cbRender);
            this.grpDisk.Controls.Add(this.label4);
            this.grpDisk.Controls.Add(this.label2);
            this.grpDisk.Controls.Add(this.cbMaterial);
            this.grpDisk.Controls.Add(this.label3);
            this.grpDisk.Name = "grpDisk";
            this.grpDisk.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFile
            // 
            resources.ApplyResources(this.txtFile, "txtFile");
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            // 
            // cbRes
            // 
            this.cbRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRes.FormattingEnabled = true;
            resources.ApplyResources(this.cbRes, "cbRes");
            this.cbRes.Name = "cbRes";
            // 
            // cbRender
            // 
            this.cbRender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRender.FormattingEnabled = true;
            this.cbRender.Items.AddRange(new object[] {
            resources.GetString("cbRender.Items"),
            resources.GetString("cbRender.Items1"),
            resources.GetString("cbRender.Items2")});
            resources.ApplyResources(this.cbRender, "cbRender");
            this.cbRender.Name = "cbRender";
            this.cbRender.SelectedIndexChanged += new System.EventHandler(this.cbRender_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbMaterial
            // 
            this.cbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaterial.FormattingEnabled = true;
            this.cbMaterial.Items.AddRange(new object[] {
            resources.GetString("cbMaterial.Items"),
            resources.GetString("cbMaterial.Items1"),
            resources.GetString("cbMaterial.Items2")});
            resources.ApplyResources(this.cbMaterial, "cbMaterial");
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.SelectedIndexChanged += new System.EventHandler(this.cbMaterial_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbTarget
            // 
            this.cbTarget.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cbTarget.AutoCompleteCustomSource"),
            resources.GetString("cbTarget.AutoCompleteCustomSource1"),
            resources.GetString("cbTarget.AutoCompleteCustomSource2")});
            this.cbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTarget.FormattingEnabled = true;
            this.cbTarget.Items.AddRange(new object[] {
            resources.GetString("cbTarget.Items"),
            resources.GetString("cbTarget.Items1"),
            resources.GetString("cbTarget.Items2")});
            resources.ApplyResources(this.cbTarget, "cbTarget");
            this.cbTarget.Name = "cbTarget";
            this.cbTarget.SelectedIndexChanged += new System.EventHandler(this.cbTarget_SelectedIndexChanged);
            // 
            // btnRender
            // 
            resources.ApplyResources(this.btnRender, "btnRender");
            this.btnRender.Name = "btnRender";
            this.btnRender.UseVisualStyleBackColor = true;
            this.btnRender.Click += new System.EventHandler(this.btnRender_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // examplePictureBox
            // 
            resources.ApplyResources(this.examplePictureBox, "examplePictureBox");
            this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.CPU_accurate;
            this.examplePictureBox.Name = "examplePictureBox";
            this.examplePictureBox.TabStop = false;
            // 
            // exampleGroupBox
            // 
            this.exampleGroupBox.Controls.Add(this.examplePictureBox);
            resources.ApplyResources(this.exampleGroupBox, "exampleGroupBox");
            this.exampleGroupBox.Name = "exampleGroupBox";
            this.exampleGroupBox.TabStop = false;
            // 
            // saveFileDialogChooser
            // 
            this.saveFileDialogChooser.AddExtension = false;
            this.saveFileDialogChooser.FileName = "render";
            resources.ApplyResources(this.saveFileDialogChooser, "saveFileDialogChooser");
            this.saveFileDialogChooser.RestoreDirectory = true;
            // 
            // PreviewMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.exampleGroupBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbTarget);
            this.Controls.Add(this.btnRender);
            this.Controls.Add(this.grpDisk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PreviewMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.PreviewMenu_Load);
            this.grpDisk.ResumeLayout(false);
            this.grpDisk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.examplePictureBox)).EndInit();
            this.exampleGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private IContainer components;
        private GroupBox grpDisk;
        private Label label5;
        private Button btnBrowse;
        private TextBox txtFile;
        private ComboBox cbRes;
        private ComboBox cbRender;
        private Label label4;
        private Label label2;
        private ComboBox cbMaterial;
        private Label label3;
        private Label label1;
        private ComboBox cbTarget;
        private Button btnRender;
        private Button btnCancel;
        private PictureBox examplePictureBox;
        private GroupBox exampleGroupBox;
        private SaveFileDialog saveFileDialogChooser;
        /// <summary>
        /// Created in createTooltips rather than in InitializeComponent;
        /// cbRender_SelectedIndexChanged replaces its text for each render mode.
        /// </summary>
        private ToolTip tTcbRender;

        #endregion

        public PreviewMenu( )
        {
            InitializeComponent( );
            createTooltips( );
            // Replaces the designer image so the picture matches target index 1, which Load
            // selects.
            this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.RENDER_FRAME;
        }

        /// <summary>
        /// Returns the result of SetResolutionData, which is always true, so callers get false only
        /// if an exception is thrown instead.
        /// </summary>
        public bool Initialise( XmlNode settings )
        {
            this.m_settings = settings;
            return SetResolutionData( );
        }

        private void createTooltips( )
        {
            tTcbRender = new ToolTip( );
            tTcbRender.SetToolTip( this.cbRender, strings.TOOLTIP_cbRender_GPU );
        }

        /// <summary>
        /// The defaults are set while ignoreevents is true, so no handler runs and the
        /// constructor's picture stays in place. The disk group is disabled because target 1 is not
        /// the disk target, so ToggleResolution returns at once here.
        /// </summary>
        private void PreviewMenu_Load( object sender, System.EventArgs e )
        {
            doframerender = false;
            ignoreevents = true;
            this.cbTarget.SelectedIndex = 1;
            this.cbRender.SelectedIndex = 2;
            this.cbMaterial.SelectedIndex = 0;
            SetDefaultFile( );
            this.grpDisk.Enabled = false;
            ToggleResolution( );
            ignoreevents = false;
        }
        
        
        private void SetDefaultFile( )
        {
            string picdir = Environment.GetFolderPath( Environment.SpecialFolder.MyPictures );
            // The default path has no extension; DoDiskRender adds ".jpg" only in realtime mode.
            this.txtFile.Text = string.Format( "{0}\\{1}", picdir, "evvodex" );
        }

        /// <summary>
        /// Fills cbRes with index 0 for the primary screen size and index 1 for the production size
        /// read from "frame" (default 100 x 100, landscape). Width and height are swapped when
        /// their order disagrees with islandscape. For example, x 600 and y 800 with islandscape
        /// true gives 800 x 600. Equal sides are never swapped.
        /// </summary>
        private bool SetResolutionData( )
        {
            //Get back the width and height of current resolution
            XMLAttributes fdata = new XMLAttributes( m_settings.SelectSingleNode( "frame" ) );
            // The decimal is truncated, so a value of 640.7 gives 640.
            int w = ( int )fdata.GetDecimal( "resolutionx", 100 );
            int h = ( int )fdata.GetDecimal( "resolutiony", 100 );
            bool islandscape = fdata.GetBoolean( "islandscape", true );

            //Get back the resolution of our first monitor
            Rectangle r = Screen.PrimaryScreen.Bounds;
            int w_scrn = r.Width;
            int h_scrn = Screen.PrimaryScreen.Bounds.Height;

            //make sure the resolution is right for landscape/portrait settings
            bool wronglandscape = ( w > h && !islandscape ) || ( w < h && islandscape );
            if( wronglandscape )
            {
                int temp = w;
                w = h;
                h = temp;
            }

            string bothscreens = string.Format( strings.FULLSCREEN, w_scrn, h_scrn );
            string processingres = string.Format( strings.PRODUCTION, w, h );
            cbRes.Items.Clear( );
            cbRes.Items.Add( bothscreens );
            cbRes.Items.Add( processingres );
            cbRes.SelectedIndex = 1;
            return true;
        }

        /// <summary>
        /// Shows the picture for the chosen target and enables the disk options only for target 2.
        /// </summary>
        private void cbTarget_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if( ignoreevents ) return;
            ignoreevents = true;
            if( this.cbTarget.SelectedIndex == 0 )
                this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.RENDER_FULLSCREEN;
            if( this.cbTarget.SelectedIndex == 1 )
                this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.RENDER_FRAME;
            if( this.cbTarget.SelectedIndex == 2 )
                this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.opengl;


            // This must precede ToggleResolution, which does nothing while the group is disabled.
            this.grpDisk.Enabled = this.cbTarget.SelectedIndex == 2;
            ToggleResolution( );

            XmlNode style = m_settings.SelectSingleNode( "style[@lwtype='0']" );
            // With a lwtype '0' style and target 2, render and material stay editable and the
            // resolution list is locked for realtime mode; with that style and any other target,
            // the enabled states are left as they are.
            if( style != null )
            {
                if( cbTarget.SelectedIndex == 2 )
                {
                    cbRender.Enabled = true;
                    cbMaterial.Enabled = true;
                    if( cbRender.SelectedIndex == 0 )
                        cbRes.Enabled = false;
                    else
                        cbRes.Enabled = true;
                }
            }
            else
            {
                // Without such a style, render is forced to mode 2 and material to mode 0 while
                // ignoreevents is set, so neither handler runs and the picture and tooltip are not
                // updated for these values.
                cbRender.Enabled = false;
                cbRender.SelectedIndex = 2;
                cbMaterial.Enabled = false;
                cbMaterial.SelectedIndex = 0;
                cbRes.Enabled = true;
            }
            ignoreevents = false;
        }

        //Automatically set specific resolutions
        private void ToggleResolution( )
        {
            if( !grpDisk.Enabled ) return;
            int renderidx = cbRender.SelectedIndex;
            if( renderidx == -1 ) return;
            if( renderidx == 0 )
            {
                cbRes.SelectedIndex = 0;
                cbRes.Enabled = false;
            }
            else
            {
                cbRes.Enabled = true;
            }
        }


        /// <summary>
        /// Resets material to 0 under ignoreevents, so cbMaterial's handler does not overwrite the
        /// picture set here. CPU modes 1 and 2 select production resolution 1; the ToggleResolution
        /// call then forces index 0 for mode 0.
        /// </summary>
        private void cbRender_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if( ignoreevents ) return;
            ignoreevents = true;
            cbMaterial.SelectedIndex = 0;
            switch( this.cbRender.SelectedIndex )
            {
                case 0:    //GL_PREVIEW
                    this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.opengl;
                    tTcbRender.SetToolTip( this.cbRender, strings.TOOLTIP_cbRender_GPU );
                    break;

                case 1:    // EV_ENVIRONMENT  |  EV_PREVIEW_LOQ
                    this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.CPU_fast;
                    tTcbRender.SetToolTip( this.cbRender, strings.TOOLTIP_cbRender_CPU_simple );
                    cbRes.SelectedIndex = 1;                   
                    break;

                case 2:  // EV_LOCALIZED_ENVIRONMENT, EV_PREVIEW_HIQ
                    this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.CPU_accurate;
                    tTcbRender.SetToolTip( this.cbRender, strings.TOOLTIP_cbRender_CPU_accurate );
                    cbRes.SelectedIndex = 1;
                    break;
            }
            ToggleResolution( );
            ignoreevents = false;
        }

        private void btnRender_Click( object sender, System.EventArgs e )
        {
            DoRender( this.cbTarget.SelectedIndex );
        }

        /// <summary>
        /// Maps target index 0, 1 and 2 to full screen, frame and disk; returns false only for
        /// another index, such as -1 with nothing selected. The results of the render methods are
        /// dropped.
        /// </summary>
        private bool DoRender( int type )
        {
            switch( type )
            {
                case 0:
                    DoFullScreenRender( );
                    break;
                case 1:
                    DoRenderFrameRender( );
                    break;
                case 2:
                    DoDiskRender( );
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false without showing anything if FullPreview.Initialise fails. After a true
        /// result, DoDiskRender copies fullpath + ".jpg" to the output file.
        /// </summary>
        private bool DoDiskRenderRT( string filename, int materialmode )
        {
            FullPreview f = new FullPreview( );
            f.WindowState = FormWindowState.Maximized;
            if( !f.Initialise( m_settings, filename, materialmode ) )
            {
                return false;
            }
            f.ShowDialog( );
            f.Dispose( );
            return true;
        }

        private bool DoDiskRender( )
        {
            // outfile has no extension. The save dialog does not add one, and the default is
            // "evvodex" in My Pictures.
            string outfile = txtFile.Text;
            int render = cbRender.SelectedIndex;
            int materialmode = cbMaterial.SelectedIndex;
            int resolution = cbRes.SelectedIndex;
            string tmpfile = "tmp_image";
            // Every render first goes to "tmp_image" in the session folder, whatever the output
            // file.
            string fullpath = Globals.SESSION_FOLDER + "\\" + tmpfile;
            

            if( render == 0 ) //Realtime
            {
                if( DoDiskRenderRT( fullpath, materialmode ) )
                {
                    // The copy overwrites an existing outfile + ".jpg".
                    File.Copy( fullpath + ".jpg", outfile + ".jpg", true );
                    return true;
                }
                return false;
            }

            OfflineRender f = new OfflineRender( );

            //Initialise rendering parameters
            bool success = true;
            XmlNode oformats = m_settings.SelectSingleNode( "file" );
            XMLAttributes fdata = new XMLAttributes( oformats );
            {
                // The later checks win when several flags are set: jpg and png both true give
                // "png". With none set, ext stays null when it is passed to Initialise.
                string ext = null;
                if( fdata.GetBoolean( "jpg", false ) )
                    ext = "jpg";
                if( fdata.GetBoolean( "tiff", false ) )
                    ext = "tif";
                if( fdata.GetBoolean( "bmp", false ) )
                    ext = "bmp";
                if( fdata.GetBoolean( "png", false ) )
                    ext = "png";
                if( fdata.GetBoolean( "tga", false ) )
                    ext = "tga";

                success
                        = f.Initialise( m_settings, Globals.SESSION_FOLDER, tmpfile, ext );
            }


            if( !success )
            {
                return false;
            }
            // Resolution index 0 passes the primary screen size; index 1 leaves Size.Empty.
            System.Drawing.Size outputresolution = Size.Empty;
            if( resolution == 0 )
            {
                Rectangle r = Screen.PrimaryScreen.Bounds;
                outputresolution = new Size( r.Width, r.Height );
            }

            success = f.PrepareRender( fullpath, outfile, render, materialmode, outputresolution );
            if( !success )
            {
                return false;
            }
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog( );
            // Uninitialise runs after the modal dialog closes, whatever it returned.
            f.Uninitialise( );

            return true;
        }

        /// <summary>
        /// Read by the caller after the dialog closes, to tell a frame render apart from a plain
        /// OK.
        /// </summary>
        public bool DoFrameRender
        {
            get
            {
                return doframerender;
            }
        }
        /// <summary>
        /// No render happens in this dialog for the frame target; closing with OK hands the work to
        /// the caller.
        /// </summary>
        private void DoRenderFrameRender( )
        {
            doframerender = true;
            this.DialogResult = DialogResult.OK;
            this.Close( );
        }

        private bool DoFullScreenRender( )
        {
            FullPreview f = new FullPreview( );
            f.WindowState = FormWindowState.Maximized;
            // Passing no file name and material mode 0 separates this full screen preview from the
            // disk path in DoDiskRenderRT.
            if( !f.Initialise( m_settings, null, 0 ) )
            {
                return false;
            }
            f.ShowDialog( );
            f.Dispose( );
            return true;
        }

        /// <summary>
        /// On cancel, txtFile is left unchanged. On OK, the next browse starts in the chosen
        /// folder, and the name is stored without an added extension, because AddExtension is
        /// false.
        /// </summary>
        private void btnBrowse_Click( object sender, System.EventArgs e )
        {
            DialogResult r = this.saveFileDialogChooser.ShowDialog( );
            if( r != DialogResult.OK )
                return;
            saveFileDialogChooser.InitialDirectory = Path.GetDirectoryName( saveFileDialogChooser.FileName );
            this.txtFile.Text = this.saveFileDialogChooser.FileName;
        }

        /// <summary>
        /// Material 0 shows the picture for the current render mode; modes 1 and 2 show their own
        /// pictures whatever the render mode is.
        /// </summary>
        private void cbMaterial_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if( ignoreevents ) return;
            ignoreevents = true;
            switch( cbMaterial.SelectedIndex )
            {
                case 0:
                    if( cbRender.SelectedIndex == 0 )
                        this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.opengl;
                    if( cbRender.SelectedIndex == 1 )
                        this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.CPU_fast;
                    if( cbRender.SelectedIndex == 2 )
                        this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.CPU_accurate;
                    break;
                case 1:
                    this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.geometry_colors;
                    break;
                case 2:
                    this.examplePictureBox.Image = global::EvmeMex.Properties.Resources.hidden_lines;
                    break;
            }
            ignoreevents = false;
        }
    }
}
