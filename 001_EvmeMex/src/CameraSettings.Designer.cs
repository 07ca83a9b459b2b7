namespace EvmeMex
{
    partial class CameraSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSettings));
            this.FrameType = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rdLandscape1 = new System.Windows.Forms.RadioButton();
            this.rdPortrait1 = new System.Windows.Forms.RadioButton();
            this.tabScreens = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.rdLandscape2 = new System.Windows.Forms.RadioButton();
            this.rdPortrait2 = new System.Windows.Forms.RadioButton();
            this.button16 = new System.Windows.Forms.Button();
            this.cmbPhotoDPI = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPhoto = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.rdLandscape3 = new System.Windows.Forms.RadioButton();
            this.rdPortrait3 = new System.Windows.Forms.RadioButton();
            this.button15 = new System.Windows.Forms.Button();
            this.cmbPaperDPI = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPaper = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btDPI = new System.Windows.Forms.Button();
            this.cCustomDPI = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.rbCustomPixels = new System.Windows.Forms.RadioButton();
            this.rbCustomMM = new System.Windows.Forms.RadioButton();
            this.groupPx = new System.Windows.Forms.GroupBox();
            this.nPixelsY = new System.Windows.Forms.NumericUpDown();
            this.btnPixY = new System.Windows.Forms.Button();
            this.nPixelsX = new System.Windows.Forms.NumericUpDown();
            this.btnPixX = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.groupMM = new System.Windows.Forms.GroupBox();
            this.nSizeMMY = new System.Windows.Forms.NumericUpDown();
            this.nSizeMMX = new System.Windows.Forms.NumericUpDown();
            this.btnMMY = new System.Windows.Forms.Button();
            this.btnMMX = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.CameraSettingsTab = new System.Windows.Forms.TabControl();
            this.CameraSettingsFrame = new System.Windows.Forms.TabPage();
            this.cameraCtrl1 = new CameraCtrl();
            this.tbFrame = new System.Windows.Forms.TabPage();
            this.btnApply = new System.Windows.Forms.Button();
            this.FrameType.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabScreens.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabPhoto.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.tabPaper.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupPx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPixelsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPixelsX)).BeginInit();
            this.groupMM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nSizeMMY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSizeMMX)).BeginInit();
            this.CameraSettingsTab.SuspendLayout();
            this.CameraSettingsFrame.SuspendLayout();
            this.tbFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrameType
            // 
            this.FrameType.Controls.Add(this.tabPage4);
            this.FrameType.Controls.Add(this.tabPage1);
            this.FrameType.Controls.Add(this.tabPage2);
            this.FrameType.Controls.Add(this.tabPage5);
            resources.ApplyResources(this.FrameType, "FrameType");
            this.FrameType.Name = "FrameType";
            this.FrameType.SelectedIndex = 0;
            this.FrameType.SelectedIndexChanged += new System.EventHandler(this.FrameType_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.tabScreens);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pictureBox2);
            this.groupBox5.Controls.Add(this.pictureBox1);
            this.groupBox5.Controls.Add(this.rdLandscape1);
            this.groupBox5.Controls.Add(this.rdPortrait1);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // rdLandscape1
            // 
            resources.ApplyResources(this.rdLandscape1, "rdLandscape1");
            this.rdLandscape1.Checked = true;
            this.rdLandscape1.Name = "rdLandscape1";
            this.rdLandscape1.TabStop = true;
            this.rdLandscape1.UseVisualStyleBackColor = true;
            this.rdLandscape1.CheckedChanged += new System.EventHandler(this.rdLandscape_CheckedChanged);
            // 
            // rdPortrait1
            // 
            resources.ApplyResources(this.rdPortrait1, "rdPortrait1");
            this.rdPortrait1.Name = "rdPortrait1";
            this.rdPortrait1.UseVisualStyleBackColor = true;
            this.rdPortrait1.CheckedChanged += new System.EventHandler(this.rdPortrait_CheckedChanged);
            // 
            // tabScreens
            // 
            this.tabScreens.Controls.Add(this.tabPage3);
            this.tabScreens.Controls.Add(this.tabPage11);
            this.tabScreens.Controls.Add(this.tabPage12);
            this.tabScreens.Controls.Add(this.tabPage15);
            resources.ApplyResources(this.tabScreens, "tabScreens");
            this.tabScreens.Name = "tabScreens";
            this.tabScreens.SelectedIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage11, "tabPage11");
            this.tabPage11.Name = "tabPage11";
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage12, "tabPage12");
            this.tabPage12.Name = "tabPage12";
            // 
            // tabPage15
            // 
            this.tabPage15.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage15, "tabPage15");
            this.tabPage15.Name = "tabPage15";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.button16);
            this.tabPage1.Controls.Add(this.cmbPhotoDPI);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.tabPhoto);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.pictureBox4);
            this.groupBox1.Controls.Add(this.rdLandscape2);
            this.groupBox1.Controls.Add(this.rdPortrait2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // rdLandscape2
            // 
            resources.ApplyResources(this.rdLandscape2, "rdLandscape2");
            this.rdLandscape2.Checked = true;
            this.rdLandscape2.Name = "rdLandscape2";
            this.rdLandscape2.TabStop = true;
            this.rdLandscape2.UseVisualStyleBackColor = true;
            this.rdLandscape2.CheckedChanged += new System.EventHandler(this.rdLandscape_CheckedChanged);
            // 
            // rdPortrait2
            // 
            resources.ApplyResources(this.rdPortrait2, "rdPortrait2");
            this.rdPortrait2.Name = "rdPortrait2";
            this.rdPortrait2.UseVisualStyleBackColor = true;
            this.rdPortrait2.CheckedChanged += new System.EventHandler(this.rdPortrait_CheckedChanged);
            // 
            // button16
            // 
            resources.ApplyResources(this.button16, "button16");
            this.button16.BackColor = System.Drawing.SystemColors.Control;
            this.button16.ForeColor = System.Drawing.SystemColors.Control;
            this.button16.Name = "button16";
            this.button16.UseVisualStyleBackColor = false;
            // 
            // cmbPhotoDPI
            // 
            this.cmbPhotoDPI.FormattingEnabled = true;
            this.cmbPhotoDPI.Items.AddRange(new object[] {
            resources.GetString("cmbPhotoDPI.Items"),
            resources.GetString("cmbPhotoDPI.Items1"),
            resources.GetString("cmbPhotoDPI.Items2"),
            resources.GetString("cmbPhotoDPI.Items3"),
            resources.GetString("cmbPhotoDPI.Items4"),
            resources.GetString("cmbPhotoDPI.Items5"),
            resources.GetString("cmbPhotoDPI.Items6"),
            resources.GetString("cmbPhotoDPI.Items7"),
            resources.GetString("cmbPhotoDPI.Items8")});
            resources.ApplyResources(this.cmbPhotoDPI, "cmbPhotoDPI");
            this.cmbPhotoDPI.Name = "cmbPhotoDPI";
            this.cmbPhotoDPI.SelectedIndexChanged += new System.EventHandler(this.cmbDPIPhoto_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPhoto
            // 
            resources.ApplyResources(this.tabPhoto, "tabPhoto");
            this.tabPhoto.Controls.Add(this.tabPage6);
            this.tabPhoto.Controls.Add(this.tabPage7);
            this.tabPhoto.Controls.Add(this.tabPage8);
            this.tabPhoto.Controls.Add(this.tabPage9);
            this.tabPhoto.Name = "tabPhoto";
            this.tabPhoto.SelectedIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.button15);
            this.tabPage2.Controls.Add(this.cmbPaperDPI);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.tabPaper);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox5);
            this.groupBox2.Controls.Add(this.pictureBox6);
            this.groupBox2.Controls.Add(this.rdLandscape3);
            this.groupBox2.Controls.Add(this.rdPortrait3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // rdLandscape3
            // 
            resources.ApplyResources(this.rdLandscape3, "rdLandscape3");
            this.rdLandscape3.Checked = true;
            this.rdLandscape3.Name = "rdLandscape3";
            this.rdLandscape3.TabStop = true;
            this.rdLandscape3.UseVisualStyleBackColor = true;
            this.rdLandscape3.CheckedChanged += new System.EventHandler(this.rdLandscape_CheckedChanged);
            // 
            // rdPortrait3
            // 
            resources.ApplyResources(this.rdPortrait3, "rdPortrait3");
            this.rdPortrait3.Name = "rdPortrait3";
            this.rdPortrait3.UseVisualStyleBackColor = true;
            this.rdPortrait3.CheckedChanged += new System.EventHandler(this.rdPortrait_CheckedChanged);
            // 
            // button15
            // 
            resources.ApplyResources(this.button15, "button15");
            this.button15.BackColor = System.Drawing.SystemColors.Control;
            this.button15.ForeColor = System.Drawing.SystemColors.Control;
            this.button15.Name = "button15";
            this.button15.UseVisualStyleBackColor = false;
            // 
            // cmbPaperDPI
            // 
            this.cmbPaperDPI.FormattingEnabled = true;
            this.cmbPaperDPI.Items.AddRange(new object[] {
            resources.GetString("cmbPaperDPI.Items"),
            resources.GetString("cmbPaperDPI.Items1"),
            resources.GetString("cmbPaperDPI.Items2"),
            resources.GetString("cmbPaperDPI.Items3"),
            resources.GetString("cmbPaperDPI.Items4"),
            resources.GetString("cmbPaperDPI.Items5"),
            resources.GetString("cmbPaperDPI.Items6"),
            resources.GetString("cmbPaperDPI.Items7"),
            resources.GetString("cmbPaperDPI.Items8")});
            resources.ApplyResources(this.cmbPaperDPI, "cmbPaperDPI");
            this.cmbPaperDPI.Name = "cmbPaperDPI";
            this.cmbPaperDPI.SelectedIndexChanged += new System.EventHandler(this.cmbPaperDPI_SelectedIndexChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tabPaper
            // 
            resources.ApplyResources(this.tabPaper, "tabPaper");
            this.tabPaper.Controls.Add(this.tabPage10);
            this.tabPaper.Controls.Add(this.tabPage13);
            this.tabPaper.Controls.Add(this.tabPage14);
            this.tabPaper.Name = "tabPaper";
            this.tabPaper.SelectedIndex = 0;
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage10, "tabPage10");
            this.tabPage10.Name = "tabPage10";
            // 
            // tabPage13
            // 
            this.tabPage13.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage13, "tabPage13");
            this.tabPage13.Name = "tabPage13";
            // 
            // tabPage14
            // 
            this.tabPage14.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage14, "tabPage14");
            this.tabPage14.Name = "tabPage14";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.btDPI);
            this.tabPage5.Controls.Add(this.cCustomDPI);
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Controls.Add(this.rbCustomPixels);
            this.tabPage5.Controls.Add(this.rbCustomMM);
            this.tabPage5.Controls.Add(this.groupPx);
            this.tabPage5.Controls.Add(this.groupMM);
            this.tabPage5.ForeColor = System.Drawing.SystemColors.InfoText;
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            // 
            // btDPI
            // 
            resources.ApplyResources(this.btDPI, "btDPI");
            this.btDPI.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btDPI.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btDPI.Name = "btDPI";
            this.btDPI.UseVisualStyleBackColor = false;
            // 
            // cCustomDPI
            // 
            this.cCustomDPI.FormattingEnabled = true;
            this.cCustomDPI.Items.AddRange(new object[] {
            resources.GetString("cCustomDPI.Items"),
            resources.GetString("cCustomDPI.Items1"),
            resources.GetString("cCustomDPI.Items2"),
            resources.GetString("cCustomDPI.Items3"),
            resources.GetString("cCustomDPI.Items4"),
            resources.GetString("cCustomDPI.Items5"),
            resources.GetString("cCustomDPI.Items6"),
            resources.GetString("cCustomDPI.Items7"),
            resources.GetString("cCustomDPI.Items8"),
            resources.GetString("cCustomDPI.Items9")});
            resources.ApplyResources(this.cCustomDPI, "cCustomDPI");
            this.cCustomDPI.Name = "cCustomDPI";
            this.cCustomDPI.SelectedIndexChanged += new System.EventHandler(this.dpi_ValueChanged);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // rbCustomPixels
            // 
            resources.ApplyResources(this.rbCustomPixels, "rbCustomPixels");
            this.rbCustomPixels.Name = "rbCustomPixels";
            this.rbCustomPixels.TabStop = true;
            this.rbCustomPixels.UseVisualStyleBackColor = true;
            this.rbCustomPixels.CheckedChanged += new System.EventHandler(this.rbCustomPixels_CheckedChanged);
            // 
            // rbCustomMM
            // 
            resources.ApplyResources(this.rbCustomMM, "rbCustomMM");
            this.rbCustomMM.Name = "rbCustomMM";
            this.rbCustomMM.TabStop = true;
            this.rbCustomMM.UseVisualStyleBackColor = true;
            this.rbCustomMM.CheckedChanged += new System.EventHandler(this.rbCustomMM_CheckedChanged);
            // 
            // groupPx
            // 
            this.groupPx.Controls.Add(this.nPixelsY);
            this.groupPx.Controls.Add(this.btnPixY);
            this.groupPx.Controls.Add(this.nPixelsX);
            this.groupPx.Controls.Add(this.btnPixX);
            this.groupPx.Controls.Add(this.label33);
            this.groupPx.Controls.Add(this.label34);
            resources.ApplyResources(this.groupPx, "groupPx");
            this.groupPx.Name = "groupPx";
            this.groupPx.TabStop = false;
            // 
            // nPixelsY
            // 
            resources.ApplyResources(this.nPixelsY, "nPixelsY");
            this.nPixelsY.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nPixelsY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPixelsY.Name = "nPixelsY";
            this.nPixelsY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPixelsY.ValueChanged += new System.EventHandler(this.pixels_ValueChanged);
            // 
            // btnPixY
            // 
            resources.ApplyResources(this.btnPixY, "btnPixY");
            this.btnPixY.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPixY.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnPixY.Name = "btnPixY";
            this.btnPixY.UseVisualStyleBackColor = false;
            // 
            // nPixelsX
            // 
            resources.ApplyResources(this.nPixelsX, "nPixelsX");
            this.nPixelsX.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nPixelsX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPixelsX.Name = "nPixelsX";
            this.nPixelsX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPixelsX.ValueChanged += new System.EventHandler(this.pixels_ValueChanged);
            // 
            // btnPixX
            // 
            resources.ApplyResources(this.btnPixX, "btnPixX");
            this.btnPixX.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPixX.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnPixX.Name = "btnPixX";
            this.btnPixX.UseVisualStyleBackColor = false;
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // groupMM
            // 
            this.groupMM.Controls.Add(this.nSizeMMY);
            this.groupMM.Controls.Add(this.nSizeMMX);
            this.groupMM.Controls.Add(this.btnMMY);
            this.groupMM.Controls.Add(this.btnMMX);
            this.groupMM.Controls.Add(this.label32);
            this.groupMM.Controls.Add(this.label31);
            resources.ApplyResources(this.groupMM, "groupMM");
            this.groupMM.Name = "groupMM";
            this.groupMM.TabStop = false;
            // 
            // nSizeMMY
            // 
            resources.ApplyResources(this.nSizeMMY, "nSizeMMY");
            this.nSizeMMY.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nSizeMMY.Name = "nSizeMMY";
            this.nSizeMMY.ValueChanged += new System.EventHandler(this.mm_ValueChanged);
            // 
            // nSizeMMX
            // 
            resources.ApplyResources(this.nSizeMMX, "nSizeMMX");
            this.nSizeMMX.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nSizeMMX.Name = "nSizeMMX";
            this.nSizeMMX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nSizeMMX.ValueChanged += new System.EventHandler(this.mm_ValueChanged);
            // 
            // btnMMY
            // 
            resources.ApplyResources(this.btnMMY, "btnMMY");
            this.btnMMY.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMMY.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnMMY.Name = "btnMMY";
            this.btnMMY.UseVisualStyleBackColor = false;
            // 
            // btnMMX
            // 
            resources.ApplyResources(this.btnMMX, "btnMMX");
            this.btnMMX.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMMX.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnMMX.Name = "btnMMX";
            this.btnMMX.UseVisualStyleBackColor = false;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // CameraSettingsTab
            // 
            this.CameraSettingsTab.Controls.Add(this.CameraSettingsFrame);
            this.CameraSettingsTab.Controls.Add(this.tbFrame);
            resources.ApplyResources(this.CameraSettingsTab, "CameraSettingsTab");
            this.CameraSettingsTab.Name = "CameraSettingsTab";
            this.CameraSettingsTab.SelectedIndex = 0;
            this.CameraSettingsTab.SelectedIndexChanged += new System.EventHandler(this.CameraSettingsTab_SelectedIndexChanged);
            // 
            // CameraSettingsFrame
            // 
            this.CameraSettingsFrame.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            resources.ApplyResources(this.CameraSettingsFrame, "CameraSettingsFrame");
            this.CameraSettingsFrame.BackColor = System.Drawing.SystemColors.Control;
            this.CameraSettingsFrame.Controls.Add(this.cameraCtrl1);
            this.CameraSettingsFrame.Name = "CameraSettingsFrame";
            // 
            // cameraCtrl1
            // 
            this.cameraCtrl1.CurrentRenderCtrl = null;
            resources.ApplyResources(this.cameraCtrl1, "cameraCtrl1");
            this.cameraCtrl1.Name = "cameraCtrl1";
            this.cameraCtrl1.Render = null;
            this.cameraCtrl1.XmlID = "\\CameraSettings\\";
            this.cameraCtrl1.xyRatio = 0F;
            // 
            // tbFrame
            // 
            this.tbFrame.Controls.Add(this.btnApply);
            this.tbFrame.Controls.Add(this.FrameType);
            resources.ApplyResources(this.tbFrame, "tbFrame");
            this.tbFrame.Name = "tbFrame";
            this.tbFrame.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // CameraSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CameraSettingsTab);
            this.Name = "CameraSettings";
            this.FrameType.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabScreens.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPhoto.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.tabPaper.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupPx.ResumeLayout(false);
            this.groupPx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPixelsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPixelsX)).EndInit();
            this.groupMM.ResumeLayout(false);
            this.groupMM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nSizeMMY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSizeMMX)).EndInit();
            this.CameraSettingsTab.ResumeLayout(false);
            this.CameraSettingsFrame.ResumeLayout(false);
            this.tbFrame.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl FrameType;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabControl tabPhoto;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabControl tabPaper;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rdLandscape1;
        private System.Windows.Forms.RadioButton rdPortrait1;
        private System.Windows.Forms.TabControl tabScreens;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.TabControl CameraSettingsTab;
        private System.Windows.Forms.TabPage CameraSettingsFrame;
        private System.Windows.Forms.TabPage tbFrame;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.ComboBox cmbPhotoDPI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.ComboBox cmbPaperDPI;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.RadioButton rdLandscape2;
        private System.Windows.Forms.RadioButton rdPortrait2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.RadioButton rdLandscape3;
        private System.Windows.Forms.RadioButton rdPortrait3;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btDPI;
        private System.Windows.Forms.ComboBox cCustomDPI;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RadioButton rbCustomPixels;
        private System.Windows.Forms.RadioButton rbCustomMM;
        private System.Windows.Forms.GroupBox groupPx;
        private System.Windows.Forms.NumericUpDown nPixelsY;
        private System.Windows.Forms.Button btnPixY;
        private System.Windows.Forms.NumericUpDown nPixelsX;
        private System.Windows.Forms.Button btnPixX;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupMM;
        private System.Windows.Forms.NumericUpDown nSizeMMY;
        private System.Windows.Forms.NumericUpDown nSizeMMX;
        private System.Windows.Forms.Button btnMMY;
        private System.Windows.Forms.Button btnMMX;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private CameraCtrl cameraCtrl1;
    }
}
