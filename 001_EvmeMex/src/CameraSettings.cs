/*
 * Lets the user pick an output resolution in one of two ways: from preset radio buttons for
 * screens, photo sizes and paper sizes, or from a custom panel that keeps pixel and millimetre
 * sizes in step through a DPI value. Initialise builds the preset tabs from RadioButtonData lists,
 * subscribes resolution_changed to resChanged and loads the camera control, and it must run before
 * any preset is checked because the save paths read m_Render.Root. Checking a preset, switching
 * orientation or pressing Apply does three things: it updates latestResolution, saves through
 * XML.SaveToXML(this) and raises resChanged. The ignoreEvents, ignoreResEvent and
 * ignoreCheckChanged flags stop the change handlers from re-entering while values are written from
 * code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;

namespace EvmeMex
{
    public partial class CameraSettings : UserControl, IXmlControl
    {

        #region PRIVATE VARIABLES
        /// <summary>
        /// Scratch list reused by createScreenTabs for each tab page. Clearing it removes only the
        /// list entries, because createGUI has already stored each RadioButtonData object in a
        /// control Tag.
        /// </summary>
        List<RadioButtonData> data = new List<RadioButtonData>();
        /// <summary>
        /// Backing field for CurrentRenderCtrl, whose setter also passes the value to cameraCtrl1.
        /// </summary>
        RenderWindow m_CurrentRenderCtrl = null;
        /// <summary>
        /// Raised after a preset is checked, an orientation is chosen or a custom size is applied.
        /// Initialise subscribes resolution_changed to it, so that handler runs alongside any
        /// handler added through addResolutionChangedEventHandler.
        /// </summary>
        public event EventHandler resChanged;
        /// <summary>
        /// While true, the mm, pixel and DPI change handlers and applyCustomResolution return at
        /// once, so code can write the numeric boxes without setting off a recalculation chain.
        /// </summary>
        private bool ignoreEvents = false;
        private XMLRender m_Render;
        /// <summary>
        /// Last committed resolution. SaveToXML writes it as resolutionx and resolutiony.
        /// </summary>
        private Size latestResolution = new Size();
        /// <summary>
        /// Tag of the radio button whose CheckedChanged fired last, including unchecks.
        /// resolution_changed reads it as the preset to copy into the custom panel.
        /// </summary>
        private RadioButtonData latestRData;
        /// <summary>
        /// Starts true to match the designer, which checks all three rdLandscape buttons.
        /// </summary>
        private bool landscape = true;
        /// <summary>
        /// Last preset that was checked. The DPI combo handlers toggle it off and on to raise
        /// resChanged again with recomputed pixels.
        /// </summary>
        private RadioButton latestRadioButton;
        /// <summary>
        /// Restored into cCustomDPI by btnUpdateRes_Click.
        /// </summary>
        private string latestDpi = "100";
        /// <summary>
        /// Set while CheckRadioButtonByResolution checks a preset from code. It makes
        /// resolution_changed return early and limits SaveToXML to the size keys.
        /// </summary>
        private bool ignoreResEvent = false;
        /// <summary>
        /// Guards the landscape and portrait handlers, which set the other orientation buttons and
        /// would otherwise be re-entered by those assignments.
        /// </summary>
        private bool ignoreCheckChanged = false;
        #endregion

        #region DESIGNER
        public CameraSettings()
        {
            InitializeComponent();
            ControlScroller.makeTabScrollable(this.CameraSettingsTab);
            // Runs after InitializeComponent because it reads the designer's DPI items and the
            // pixel boxes' limits.
            SetDpiCustom();
        }

        /// <summary>
        /// Sets the mm limits from the pixel limits and the DPI values,
        /// then updates the custom values
        /// </summary>
        private void SetDpiCustom()
        {

            // Converts pixels to millimetres as px × 25.4 / dpi, using 25.4 mm per inch. The
            // minimum uses the first DPI entry and the maximum uses the selected one. For example,
            // if 300 were selected, the pixel maximum of 9999 would give 9999 × 25.4 / 300 ≈ 846.6
            // mm.
            this.nSizeMMX.Minimum = this.nPixelsX.Minimum * 25.4M / Convert.ToDecimal(cCustomDPI.Items[0]);
            this.nSizeMMX.Maximum = this.nPixelsX.Maximum * 25.4M / Convert.ToDecimal(cCustomDPI.Items[cCustomDPI.SelectedIndex]);
            this.nSizeMMY.Minimum = this.nPixelsY.Minimum * 25.4M / Convert.ToDecimal(cCustomDPI.Items[0]);
            this.nSizeMMY.Maximum = this.nPixelsY.Maximum * 25.4M / Convert.ToDecimal(cCustomDPI.Items[cCustomDPI.SelectedIndex]);

            // Once the limits change, the side that depends on the other is recomputed. In mm mode
            // the millimetres drive the pixels; otherwise the pixels drive the millimetres.
            if (rbCustomMM.Checked)
            {
                updatePixelsFromMM();
            }
            else
            {
                updateMMFromPixels();
            }
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// The render is stored first because the preset and orientation handlers save through
        /// m_Render.Root once resChanged has a subscriber.
        /// </summary>
        public void Initialise(XMLRender render)
        {
            m_Render = render;
            createScreenTabs();
            this.resChanged += new EventHandler(resolution_changed);
            cameraCtrl1.Render = render;
            new XML(render.Root).LoadFromXML(cameraCtrl1);
        }


        /// <summary>
        /// btnApply is shown only while the custom FrameType page (index 3) is selected.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            applyCustomResolution(sender, e);
        }

        private void createScreenTabs()
        {

            // Setting these indexes runs the DPI combo handlers now, before any tab has lblSize
            // labels and while latestRadioButton is null. updateDPI therefore finds nothing to
            // change, and the presets keep the values their constructors set until a combo changes
            // again.
            cmbPhotoDPI.SelectedIndex = 4;
            cmbPaperDPI.SelectedIndex = 4;

            //SCREENS
            data.Add(new RadioButtonData("Full HD", "(16 : 9)", new Size(1920, 1080)));
            // Screen presets are built from a pixel Size, while photo and paper presets are built
            // from millimetre width and height with a DPI of 150. updateCustom chooses the mm or
            // pixel custom mode by testing whether dpi is nonzero.
            data.Add(new RadioButtonData("HD-", "(16 : 10)", new Size(1360, 768)));
            data.Add(new RadioButtonData("HD", "(16 : 9)", new Size(1366, 768)));
            data.Add(new RadioButtonData("HD+", "(16 : 9)", new Size(1600, 900)));
            data.Add(new RadioButtonData("QFHD", "(16 : 9)", new Size(3840, 2160)));
            data.Add(new RadioButtonData("HDZ", "(16 : 9)", new Size(3200, 1800)));
            data.Add(new RadioButtonData("WQHD", "(16 : 9)", new Size(2560, 1440)));
            // Each call rebuilds one tab page from the list. The Tag references keep the entries
            // alive after data.Clear.
            createGUI(tabPage3, data, strings.RATIO);
            data.Clear();

            data.Add(new RadioButtonData("XGA", "(4 : 3)", new Size(1024, 768)));
            data.Add(new RadioButtonData("WXGA+", "(16 : 10)", new Size(1440, 900)));
            data.Add(new RadioButtonData("WSXGA", "(16 : 10)", new Size(1680, 1050)));
            data.Add(new RadioButtonData("SXGA", "(5 : 4)", new Size(1280, 1024)));
            data.Add(new RadioButtonData("SVGA", "(4 : 3)", new Size(800, 600)));
            data.Add(new RadioButtonData("WSVGA", "(17 : 10)", new Size(1024, 600)));
            data.Add(new RadioButtonData("WXGA3", "(16 : 9)", new Size(1280, 720)));
            data.Add(new RadioButtonData("XGA+", "(4 : 3)", new Size(1152, 864)));
            data.Add(new RadioButtonData("WXGA3", "(16 : 9)", new Size(1280, 720)));
            data.Add(new RadioButtonData("WXGA2", "(5 : 3)", new Size(1280, 768)));
            data.Add(new RadioButtonData("WXGA1", "(16 : 10)", new Size(1280, 800)));
            data.Add(new RadioButtonData("UVGA", "(4 : 3)", new Size(1280, 960)));
            data.Add(new RadioButtonData("UXGA", "(4 : 3)", new Size(1600, 1200)));
            data.Add(new RadioButtonData("WUXGA", "(16 : 10)", new Size(1920, 1200)));


            createGUI(tabPage11, data, strings.RATIO);
            data.Clear();

            data.Add(new RadioButtonData("576i 16:9", "(16 : 11)", new Size(1048, 576)));
            data.Add(new RadioButtonData("576i 4:3", "(12 : 11)", new Size(768, 576)));
            data.Add(new RadioButtonData("576i 16:9", "(16 : 11)", new Size(1024, 576)));
            createGUI(tabPage12, data, strings.RATIO);
            data.Clear();

            //480
            data.Add(new RadioButtonData("480i 16:9", "(40 : 33)", new Size(872, 480)));
            data.Add(new RadioButtonData("480i 16:9", "(40 : 33)", new Size(854, 480)));
            data.Add(new RadioButtonData("480i 4:3", "(10 : 11)", new Size(640, 480)));
            data.Add(new RadioButtonData("480i 4:3", "(10 : 11)", new Size(654, 480)));
            createGUI(tabPage15, data, strings.RATIO);
            data.Clear();

            //PHOTO
            data.Add(new RadioButtonData("15 x 10 ", "(153 x 102)", 153, 102, 150));
            data.Add(new RadioButtonData("13 x 9", "(134 x 89)", 134, 89, 150));
            data.Add(new RadioButtonData("16 x 11", "(171 x 114)", 171, 114, 150));
            data.Add(new RadioButtonData("18 x 13", "(191 x 127)", 191, 127, 150));
            data.Add(new RadioButtonData("30 x 20", "(305 x 203)", 305, 203, 150));
            data.Add(new RadioButtonData("45 x 30", "(458 x 305)", 458, 305, 150));
            createGUI(tabPage6, data, strings.SIZEMM);
            data.Clear();

            data.Add(new RadioButtonData("14 x 10", "(136 x 102)", 136, 102, 150));
            data.Add(new RadioButtonData("12 x 9", "(119 x 89)", 119, 89, 150));
            data.Add(new RadioButtonData("15 x 11", "(152 x 114)", 152, 114, 150));
            data.Add(new RadioButtonData("17 x 13", "(169 x 127)", 169, 127, 150));
            data.Add(new RadioButtonData("30 x 20", "(270 x 203)", 270, 203, 150));
            data.Add(new RadioButtonData("40 x 30", "(407 x 305)", 407, 305, 150));
            createGUI(tabPage7, data, strings.SIZEMM);
            data.Clear();

            data.Add(new RadioButtonData("9 x 9", "(89 x 89)", 89, 89, 150));
            data.Add(new RadioButtonData("10 x 10", "(102 x 102)", 102, 102, 150));
            data.Add(new RadioButtonData("11 x 11", "(114 x 114)", 114, 114, 150));
            data.Add(new RadioButtonData("13 x 13", "(127 x 127)", 127, 127, 150));
            data.Add(new RadioButtonData("20 x 20", "(203 x 203)", 203, 203, 150));
            data.Add(new RadioButtonData("30 x 30", "(305 x 305)", 305, 305, 150));
            createGUI(tabPage8, data, strings.SIZEMM);
            data.Clear();

            data.Add(new RadioButtonData("Standard", "(148 x 105)", 148, 105, 150));
            data.Add(new RadioButtonData("XL", "(201 x 105)", 201, 105, 150));
            createGUI(tabPage9, data, strings.SIZEMM);
            data.Clear();

            //PAPER
            //ISO PAPER
            data.Add(new RadioButtonData("A3", "(420 x 297)", 420, 297, 150));
            data.Add(new RadioButtonData("A4", "(297 x 210)", 297, 210, 150));
            data.Add(new RadioButtonData("A4 x 3", "(630 x 297)", 630, 297, 150));
            data.Add(new RadioButtonData("A5", "(210 x 148)", 210, 148, 150));
            data.Add(new RadioButtonData("A6", "(148 x 105)", 148, 105, 150));
            data.Add(new RadioButtonData("A7", "(105 x 74)", 105, 74, 150));
            data.Add(new RadioButtonData("A8", "(74 x 52)", 74, 52, 150));
            data.Add(new RadioButtonData("A9", "(52 x 37)", 52, 37, 150));
            data.Add(new RadioButtonData("A10", "(37 x 26)", 37, 26, 150));
            createGUI(tabPage10, data, strings.SIZEMM);
            data.Clear();

            //US PAPER
            data.Add(new RadioButtonData("Taboid", "(432 x 279)", 432, 279, 150));
            data.Add(new RadioButtonData("Ledger", "(432 x 279)", 432, 279, 150));
            data.Add(new RadioButtonData("Legal", "(355 x 215)", 355, 215, 150));
            data.Add(new RadioButtonData("Letter", "(279 x 215)", 279, 215, 150));
            data.Add(new RadioButtonData("Jun.Legal", "(203 x 127)", 203, 127, 150));
            createGUI(tabPage13, data, strings.SIZEMM);
            data.Clear();

            data.Add(new RadioButtonData("Arch B (3:2)", "(457 x 305)", 457, 305, 150));
            data.Add(new RadioButtonData("Arch A (4:3)", "(305 x 229)", 305, 229, 150));
            createGUI(tabPage14, data, strings.SIZEMM);
        }
        private TabPage getSelectedTabPage()
        {
            if (this.CameraSettingsTab.SelectedIndex==2 && this.FrameType.SelectedIndex==0)
            {
                return this.tabScreens.SelectedTab;
            }
            return null;
        }
        /// <summary>
        /// Lays out three columns per tab page: preset radio buttons, ratio or mm-size labels, and
        /// pixel-size labels, each with a heading at y = start_y. Row i sits at y = 20·i + 10, so
        /// the third row's labels are at 70 and its radio button at 69. The column x positions are
        /// derived from the widest control in the columns before it.
        /// </summary>
        private void createGUI(TabPage tabPage, List<RadioButtonData> rData, string ratiotext)
        {
            int index = 0;
            int radiobutton_width = 0;
            int p_y = 20;
            int start_y = 10;

            // Clearing first makes a rebuild replace the page contents instead of stacking a
            // second set of controls.
            tabPage.Controls.Clear();

            foreach (RadioButtonData rd in rData)
            {
                index++;

                RadioButton b = new RadioButton();
                // The "rbRatio" prefix is what uncheckAll uses to tell presets apart from the
                // orientation and custom-mode radio buttons.
                b.Name = ("rbRatio" + index + tabPage.Name);
                b.Text = rd.type;
                b.Left = 0;
                b.Top = p_y * index + start_y - 1;
                b.AutoSize = true;
                b.BringToFront();
                tabPage.Controls.Add(b);
                b.Visible = true;
                // getResolution, CheckRadioButtonByResolution and radioButtons_Checked all read
                // the preset from this Tag.
                b.Tag = rd;

                if (radiobutton_width < b.Width) { radiobutton_width = b.Width; }

                // Every preset on every page shares this handler. WinForms groups radio buttons by
                // container, so a button on another page stays checked until uncheckAll clears it.
                b.CheckedChanged += new EventHandler(radioButtons_Checked);
            }


            Label ratiotitle = makeLabel("type", "Type", 25, start_y);
            tabPage.Controls.Add(ratiotitle);

            index = 0;
            int height = 0;

            foreach (RadioButtonData rd in rData)
            {
                index++;

                string ratio_ = rd.ratio;

                // Only mm strings contain "x". They are normalised to put the larger value first,
                // so "(89 x 134)" would become "(134 x 89)". Ratio strings such as "(16 : 9)" pass
                // through unchanged.
                if (ratio_.Contains("x"))
                {
                    //remove ( and )
                    ratio_ = ratio_.Replace("(", "");
                    ratio_ = ratio_.Replace(")", "");
                    ratio_ = ratio_.Replace(" ", "");
                    string[] split = Regex.Split(ratio_, "x");
                    double v1 = double.Parse(split[0],System.Globalization.CultureInfo.InvariantCulture);
                    double v2 = double.Parse(split[1], System.Globalization.CultureInfo.InvariantCulture);
                    if (v1 > v2)
                        ratio_ = "(" + v1 + " x " + v2 + ")";
                    else
                        ratio_ = "(" + v2 + " x " + v1 + ")";
                }
                Label ratio = makeLabel("lblRatio" + index + tabPage.Name, "" + ratio_, radiobutton_width + 10, p_y * index + start_y);
                tabPage.Controls.Add(ratio);

                // Despite its name, height tracks the widest ratio label, which sets the x offset
                // of the pixel column.
                if (height < ratio.Width) { height = ratio.Width; }
            }

            Label tapetypetitle = makeLabel(strings.RATIO + tabPage.Name, ratiotext, radiobutton_width + 15, start_y);
            tabPage.Controls.Add(tapetypetitle);

            index = 0;
            foreach (RadioButtonData rd in rData)
            {
                index++;

                String size = "";
                // The larger dimension is written first, so 1920×1080 becomes "(1920x1080)"
                // whatever its orientation.
                if (rd.pixels.Height > rd.pixels.Width)
                {
                    size = "(" + rd.pixels.Height + "x" + rd.pixels.Width + ")";
                }
                else
                {
                    size = "(" + rd.pixels.Width + "x" + rd.pixels.Height + ")";
                }
                Label tapesize = makeLabel("lblSize" + tabPage.Name + index, ""+size, radiobutton_width + height + 20, p_y * index + start_y);
                // This is the same RadioButtonData object as the radio button's Tag, so setDPI in
                // updateDPI changes the pixels seen through both.
                tapesize.Tag = rd;
                
                tabPage.Controls.Add(tapesize);
            }

            Label tapesizetype = makeLabel(strings.PIXEL, strings.PIXELTITLE, radiobutton_width + height + 35, start_y);
            tabPage.Controls.Add(tapesizetype);

        }

        private Label makeLabel(string name, string text, int left, int top)
        {
            Label label = new Label();
            label.Name = name;
            label.Text = text;
            label.Left = left;
            label.Top = top;
            label.AutoSize = true;
            label.Visible = true;

            return label;
        }
        /// <summary>
        /// Fires on both check and uncheck. latestRData is assigned before the Checked test, so it
        /// follows unchecks too. latestRadioButton is assigned only after resChanged is raised, so
        /// handlers of that event still see the previous preset there.
        /// </summary>
        private void radioButtons_Checked(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            latestRData = (RadioButtonData)radioButton.Tag;
            if (radioButton.Checked == true)
            {
                latestResolution = getResolution(radioButton);

                // Nothing is saved or raised unless resChanged has a subscriber.
                if (this.resChanged != null)
                {
                    XML xml = new XML(m_Render.Root);
                    xml.SaveToXML(this);
                    this.resChanged(sender, e);
                }
                latestRadioButton = radioButton;
            }
        }


        /// <summary>
        /// Clears all presets and then checks any whose pixel size equals resolution. Checking one
        /// runs radioButtons_Checked, which saves and raises resChanged, but ignoreResEvent keeps
        /// resolution_changed from acting on it. Width and height must fall within the pixel boxes'
        /// 1–9999 range, or the NumericUpDown Value setter throws.
        /// </summary>
        public void SetResolution(Size resolution)
        {
            latestResolution = resolution;
            uncheckAll(this.Controls, null);
            latestRadioButton = null;
            CheckRadioButtonByResolution(this.Controls, resolution );

            ignoreEvents = true;
            nPixelsX.Value = resolution.Width;
            nPixelsY.Value = resolution.Height;
            updateMMFromPixels();
            ignoreEvents = false;
        }

        /// <summary>
        /// Searches the control tree recursively. Orientation and custom-mode radio buttons carry
        /// no Tag, so the null test skips them. Every match is checked, and within one tab page
        /// radio grouping leaves only the last match checked.
        /// </summary>
        private void CheckRadioButtonByResolution(Control.ControlCollection ctrls, Size resolution)
        {
            foreach (Control ctrl in ctrls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rb = (RadioButton)ctrl;
                    RadioButtonData data = ((RadioButtonData)rb.Tag);
                    if (data != null && data.pixels.Equals(resolution ))
                    {
                        ignoreResEvent = true;
                        rb.Checked = true;
                        ignoreResEvent = false;
                    }
                }
                else
                {
                    this.CheckRadioButtonByResolution(((Control)ctrl).Controls, resolution);
                }
            }
        }

        public void addResolutionChangedEventHandler(EventHandler resChanged)
        {
            this.resChanged += resChanged;
        }

        /// <summary>
        /// Acts only on a preset radio button that is now checked. Orientation buttons are excluded
        /// by name, and applyCustomResolution raises the event with a Button as sender, so it does
        /// not pass the RadioButton test. updateCustom copies the preset into the custom panel, and
        /// the state is then saved a second time.
        /// </summary>
        private void resolution_changed(object sender, EventArgs e)
        {
            if (ignoreResEvent)
            {
                return;
            }
            if (!(((Control)sender).Name.StartsWith("rdPortrait")) && !(((Control)sender).Name.StartsWith("rdLandscape")) && sender is RadioButton && ((RadioButton)sender).Checked)
            {
                updateCustom(latestRData, sender);
                //if the sender is a control that sets the custom res, we need to uncheck
                //all radioButton otherwise the checked radioButton would be set back in the OMFrame class.
                uncheckAll(this.Controls, (RadioButton)sender);

                XML xml = new XML(m_Render.Root);
                xml.SaveToXML(this);
            }
        }

        private List<RadioButtonData> getRadioButtonData(TabPage tabPage, int DPI)
        {
            List<RadioButtonData> list = new List<RadioButtonData>();

            foreach (Control ctrl in tabPage.Controls)
            {
                if (ctrl is RadioButton)
                {
                    // 10 cm x 15 cm (100 mm x 150 mm)
                    string pattern = @" {2,}|\s*=\s*"; // two or more space OR equal char which is surround by spaces
                    string[] split = System.Text.RegularExpressions.Regex.Split(ctrl.Text, pattern);
                    //remove ( and )
                    string ratio_ = split[1].Replace("(", "");
                    ratio_ = ratio_.Replace(")", "");
                    string[] size_ratio = Regex.Split(ratio_, "x");

                    double width = double.Parse(size_ratio[0].Trim(), System.Globalization.CultureInfo.InvariantCulture) * 10;
                    double height = double.Parse(size_ratio[1].Trim(), System.Globalization.CultureInfo.InvariantCulture) * 10;
                    int dpi = int.Parse(cmbPhotoDPI.SelectedItem.ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);
                    list.Add(new RadioButtonData(split[0], split[1], width, height, dpi));
                }
            }

            return list;
        }

        /// <summary>
        /// A missing or non-RadioButtonData Tag throws inside the try, and the method returns 0×0
        /// instead.
        /// </summary>
        public Size getResolution(RadioButton checkedRadioButton)
        {
            try
            {
                return ((RadioButtonData)(checkedRadioButton.Tag)).pixels;
            }
            catch (Exception)
            {
                return new Size(0, 0);
            }
        }

        /// <summary>
        /// Each of the three FrameType pages has its own landscape and portrait pair, and this
        /// handler mirrors one choice across all six buttons. A switch fires as an uncheck of one
        /// button followed by a check of the other. Only the call with currentVal true saves and
        /// raises resChanged, so one switch raises the event once. resolution_changed then ignores
        /// it because of the sender's name.
        /// </summary>
        private void rdLandscape_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreCheckChanged)
            {
                return;
            }
            ignoreCheckChanged = true;
            bool currentVal = ((RadioButton)sender).Checked;
            this.landscape = currentVal;
            rdLandscape1.Checked = rdLandscape2.Checked = rdLandscape3.Checked = currentVal;
            rdPortrait1.Checked = rdPortrait2.Checked = rdPortrait3.Checked = !currentVal;
            if (this.resChanged != null)
            {
                if (currentVal)
                {
                    XML xml = new XML(m_Render.Root);
                    xml.SaveToXML(this);
                    this.resChanged(sender, e);
                }
            }
            ignoreCheckChanged = false;
        }

        /// <summary>
        /// Read by SaveToXML for the islandscape key.
        /// </summary>
        public bool isLandscape()
        {
            return landscape;
        }

        /// <summary>
        /// Mirror of rdLandscape_CheckedChanged with the values inverted. As there, only the newly
        /// checked button saves and raises.
        /// </summary>
        private void rdPortrait_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreCheckChanged)
            {
                return;
            }
            ignoreCheckChanged = true;
            bool currentVal = ((RadioButton)sender).Checked;
            this.landscape = !currentVal;
            rdLandscape1.Checked = rdLandscape2.Checked = rdLandscape3.Checked = !currentVal;
            rdPortrait1.Checked = rdPortrait2.Checked = rdPortrait3.Checked = currentVal;
            if (this.resChanged != null)
            {
                if (currentVal)
                {
                    XML xml = new XML(m_Render.Root);
                    xml.SaveToXML(this);
                    this.resChanged(sender, e);
                }
            }
            ignoreCheckChanged = false;
        }

        /// <summary>
        /// Recomputes pixel sizes for every photo preset at the new DPI. It then toggles the last
        /// checked preset, on whichever tab it lies, off and on again, which re-runs
        /// radioButtons_Checked and raises resChanged with the updated pixels.
        /// </summary>
        private void cmbDPIPhoto_SelectedIndexChanged(object sender, EventArgs e)
        {
            int dpi = int.Parse(cmbPhotoDPI.SelectedItem.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            updateDPI(this.tabPhoto.Controls, dpi);
            if (latestRadioButton != null)
            {
                latestRadioButton.Checked = false;
                latestRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Recurses into containers but not into radio buttons or labels. Only "lblSize" labels are
        /// rewritten, and this writes Width before Height instead of using createGUI's larger-first
        /// order.
        /// </summary>
        private void updateDPI(Control.ControlCollection controls, int dpi)
        {
            foreach (Control ctrl in controls)
            {
                if (ctrl is Label && ctrl.Name.StartsWith("lblSize"))
                {
                    RadioButtonData rData = (RadioButtonData)ctrl.Tag;
                    rData.setDPI(dpi);
                    ctrl.Text = "(" + rData.pixels.Width + "x" + rData.pixels.Height + ")";
                }
                else if (!((ctrl is RadioButton)||(ctrl is Label)))
                {
                    this.updateDPI(ctrl.Controls, dpi);
                }
            }
        }

        /// <summary>
        /// Same as cmbDPIPhoto_SelectedIndexChanged, applied to the paper tabs.
        /// </summary>
        private void cmbPaperDPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            int dpi = int.Parse(cmbPaperDPI.SelectedItem.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            updateDPI(this.tabPaper.Controls, dpi);
            if (latestRadioButton != null)
            {
                latestRadioButton.Checked = false;
                latestRadioButton.Checked = true;
            }
        }

        #endregion

        #region ~CUSTOM GUI

        /// <summary>
        /// Fires for both check and uncheck and does not read Checked. On a switch the sibling's
        /// uncheck fires first, so the handler of the newly checked button runs last and sets the
        /// final enabled state.
        /// </summary>
        private void rbCustomMM_CheckedChanged(object sender, EventArgs e)
        {
            this.groupMM.Enabled = true;
            this.groupPx.Enabled = false;
            this.btDPI.Enabled = true;
        }

        private void rbCustomPixels_CheckedChanged(object sender, EventArgs e)
        {
            this.groupMM.Enabled = false;
            this.groupPx.Enabled = true;
            this.btDPI.Enabled = false;
        }

        /// <summary>
        /// Presets with a DPI go to mm mode, and pixel presets go to pixel mode. A value outside a
        /// box's range is replaced by that box's Maximum, not clamped to the nearer bound.
        /// ignoreEvents keeps the mm, pixel and DPI handlers from recomputing the other side while
        /// these writes happen.
        /// </summary>
        private void updateCustom(RadioButtonData rData, object sender)
        {
            ignoreEvents = true;
            if (rData.dpi != 0)
            {
                this.rbCustomMM.Checked = true;
                decimal x = (decimal)(double)rData.mmWidth;
                nSizeMMX.Value = x >= nSizeMMX.Minimum && x <= nSizeMMX.Maximum ? x : nSizeMMX.Maximum;
                decimal y = (decimal)(double)rData.mmHeight; ;
                nSizeMMY.Value = y >= nSizeMMY.Minimum && y <= nSizeMMY.Maximum ? y : nSizeMMY.Maximum;
                cCustomDPI.Text = "" + rData.dpi;
               
            }
            else
            {
                decimal x = (decimal)rData.pixels.Width;
                nPixelsX.Value = x >= nPixelsX.Minimum && x <= nPixelsX.Maximum ? x : nPixelsX.Maximum;
                decimal y = (decimal)rData.pixels.Height;
                nPixelsY.Value = y >= nPixelsY.Minimum && y <= nPixelsY.Maximum ? y : nPixelsY.Maximum;
                rbCustomPixels.Checked = true;
            }
            ignoreEvents = false;
        }

        /// <summary>
        /// Commits the custom pixel boxes as the resolution. The DPI text must parse as an integer,
        /// otherwise a warning is shown and nothing changes. Values are truncated by the int casts,
        /// so 1771.65 px becomes 1771. latestRadioButton is cleared so a later DPI combo change
        /// cannot re-raise an old preset.
        /// </summary>
        private void applyCustomResolution(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }

            int between1And2000;
            if (!int.TryParse(cCustomDPI.Text.Trim(), out between1And2000))
            {
                MessageBox.Show("Invalid DPI! Please enter a valid number in the DPI box.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ignoreEvents = true;
            uncheckAll(this.Controls, null);
            latestRadioButton = null;
            ignoreEvents = false;
            latestResolution.Width = (int)nPixelsX.Value;
            latestResolution.Height = (int)nPixelsY.Value;
            if (this.resChanged != null)
            {
                XML xml = new XML(m_Render.Root);
                xml.SaveToXML(this);
                this.resChanged(sender, e);
            }
        }

        private void FrameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is tabPage5, the custom page, which is the fourth page added to FrameType.
            this.btnApply.Visible = this.FrameType.SelectedIndex==3;
        }

        private decimal getMM(decimal px)
        {
            // Example: 1920 px at 96 DPI gives 1920 × 25.4 / 96 = 508 mm. cCustomDPI.Text must
            // hold a number, or decimal.Parse throws.
            return (px * 25.4M) / decimal.Parse(this.cCustomDPI.Text);
        }
        private decimal getPX(decimal mm)
        {
            // Inverse of getMM: 508 mm at 96 DPI gives 508 × 96 / 25.4 = 1920 px.
            return (mm * decimal.Parse(this.cCustomDPI.Text)) / 25.4M;
        }
        private void mm_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }
            this.updatePixelsFromMM();

        }

        /// <summary>
        /// Called when Pixel Width or Height changes without changing DPI value
        /// </summary>
        private void pixels_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }
            this.updateMMFromPixels();
        }

        /// <summary>
        /// uses mm values to update pixels
        /// Called when mm width / height changed or when DPI changed
        /// </summary>
        private void updatePixelsFromMM()
        {
            // A result outside the pixel box's range is replaced by whichever bound is nearer. For
            // example, 0 mm gives 0 px and becomes the Minimum of 1, while 300000 mm at 96 DPI
            // gives about 1133858 px and becomes the Maximum of 9999. ignoreEvents keeps
            // pixels_ValueChanged from converting back.
            ignoreEvents = true;

            decimal x = getPX(nSizeMMX.Value);
            decimal xClosest = Math.Abs(nPixelsX.Minimum - x) < Math.Abs(nPixelsX.Maximum - x) ? nPixelsX.Minimum : nPixelsX.Maximum;
            decimal y = getPX(nSizeMMY.Value);
            decimal yClosest = Math.Abs(nPixelsY.Minimum - y) < Math.Abs(nPixelsY.Maximum - y) ? nPixelsY.Minimum : nPixelsY.Maximum;
            nPixelsX.Value = x >= nPixelsX.Minimum && x <= nPixelsX.Maximum ? x : xClosest;
            nPixelsY.Value = y >= nPixelsY.Minimum && y <= nPixelsY.Maximum ? y : yClosest;


            ignoreEvents = false;
        }
        /// <summary>
        /// Uses Pixel values to update mm
        /// Called when Pixel Width or Height changed without changing DPI value
        /// </summary>
        private void updateMMFromPixels()
        {
            // Mirror of updatePixelsFromMM: out-of-range millimetre results snap to the nearer mm
            // limit, which SetDpiCustom derived from the DPI.
            ignoreEvents = true;

            decimal x = getMM(nPixelsX.Value);
            decimal xClosest = Math.Abs(nSizeMMX.Minimum - x) < Math.Abs(nSizeMMX.Maximum - x) ? nSizeMMX.Minimum : nSizeMMX.Maximum;
            decimal y = getMM(nPixelsY.Value);
            decimal yClosest = Math.Abs(nSizeMMY.Minimum - y) < Math.Abs(nSizeMMY.Maximum - y) ? nSizeMMY.Minimum : nSizeMMY.Maximum;
            nSizeMMX.Value = x >= nSizeMMX.Minimum && x <= nSizeMMX.Maximum ? x : xClosest;
            nSizeMMY.Value = y >= nSizeMMY.Minimum && y <= nSizeMMY.Maximum ? y : yClosest;

            ignoreEvents = false;
        }

        private void dpi_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }
            // SetDpiCustom sets the mm limits for the new DPI before the dependent side is
            // recomputed.
            SetDpiCustom();

            if (rbCustomMM.Checked)
            {
                updatePixelsFromMM();
            }
            else
            {
                updateMMFromPixels();
            }
        }
        #endregion

        #region ~BUTTONS
        private void btnPixX_Click(object sender, EventArgs e)
        {
            nPixelsX.Value = latestResolution.Width;
        }
        private void btnPixY_Click(object sender, EventArgs e)
        {
            nPixelsY.Value = latestResolution.Height;
        }
        private void btnUpdateRes_Click(object sender, EventArgs e)
        {
            nPixelsX.Value = Screen.FromControl(this).Bounds.Width;
            nPixelsY.Value = Screen.FromControl(this).Bounds.Height;

            ignoreEvents = true;
            cCustomDPI.Text = latestDpi;
            ignoreEvents = false;
        }
        #endregion

        private void CameraSettingsTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is tbFrame. Showing it hands this control to XML.LoadFromXML so the frame
            // controls reflect the saved state.
            if (this.CameraSettingsTab.SelectedIndex==1)
            {
                XML xml = new XML(m_Render.Root);
                xml.LoadFromXML(this, "");
            }
        }

        #region Properties
        public CameraCtrl CameraPosition
        {
            get { return this.cameraCtrl1; }
        }
        public RenderWindow CurrentRenderCtrl
        {
            get { return m_CurrentRenderCtrl; }
            // Keeps cameraCtrl1 on the same render window as this control.
            set
            {
                m_CurrentRenderCtrl = value;
                cameraCtrl1.CurrentRenderCtrl = value;
            }
        }
        #endregion
        /// <summary>
        /// LoadFromXML reads the resolution attributes straight from the root's "frame" node.
        /// </summary>
        public string XmlID
        {
            get { return "frame"; }
        }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;

            // The resolution defaults to 100×100 when the attributes are absent and is truncated
            // to int before SetResolution.
            XMLAttributes xmlAtts = new XMLAttributes(m_Render.Root.SelectSingleNode("frame"));
            int width = (int)xmlAtts.GetDecimal("resolutionx", 100);
            int height = (int)xmlAtts.GetDecimal("resolutiony", 100);
            this.SetResolution(new Size(width, height));

            // Only the first orientation pair is set here; their handlers mirror the choice to the
            // other two pairs.
            bool? islandscape = data.GetDataAsBool("islandscape");
            if (islandscape.HasValue)
            {
                this.rdLandscape1.Checked = islandscape.Value;
                this.rdPortrait1.Checked = !islandscape.Value;
            }

            bool? custommm = data.GetDataAsBool("custommm");
            if (custommm.HasValue)
            {
                this.rbCustomMM.Checked = custommm.Value;
            }

            // Unchecking one custom-mode radio button from code does not check the other, so each
            // mode is restored from its own key.
            bool? custompixels = data.GetDataAsBool("custompixels");
            if (custompixels.HasValue)
            {
                this.rbCustomPixels.Checked = custompixels.Value;
            }


            int? parentabindex = data.GetDataAsInt("parentabindex");
            if (parentabindex.HasValue)
            {
                // SelectedIndexChanged does not fire when the stored index equals the current one,
                // so the following line sets btnApply's visibility directly.
                this.FrameType.SelectedIndex = parentabindex.Value;
                //the apply button belongs to the FrameType Parent
                this.btnApply.Visible = this.FrameType.SelectedIndex == 3;

                // The child index is read only together with a parent index, because setChildIndex
                // needs the parent to know which inner TabControl it applies to.
                int? childtabindex = data.GetDataAsInt("childtabindex");
                if (childtabindex.HasValue)
                {
                    this.setChildIndex(parentabindex.Value, childtabindex.Value);
                }
            }


            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("resolutionx", latestResolution.Width);
            data.AddData("resolutiony", latestResolution.Height);

            // A save raised while a preset is checked from code (ignoreResEvent set, as in
            // SetResolution during LoadFromXML) writes only the size. It leaves out the
            // orientation, mode and tab keys, which LoadFromXML reads after that save.
            if (!ignoreResEvent)
            {
                data.AddData("islandscape", this.isLandscape());
                data.AddData("custommm", this.rbCustomMM.Checked);
                data.AddData("custompixels", this.rbCustomPixels.Checked);
                data.AddData("parentabindex", this.FrameType.SelectedIndex);
                // Saved as -1 when the custom page is selected, since that page has no inner tabs.
                data.AddData("childtabindex", this.getChildIndex());
            }
        }

        private int getChildIndex()
        {
            switch (this.FrameType.SelectedIndex)
            {
                case 0:
                    return this.tabScreens.SelectedIndex;
                case 1:
                    return this.tabPhoto.SelectedIndex;
                case 2:
                    return this.tabPaper.SelectedIndex;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Parent index 3 and any unknown index leave every inner TabControl unchanged.
        /// </summary>
        private void setChildIndex(int parentIndex, int childIndex)
        {
            switch (parentIndex)
            {
                case 0:
                    this.tabScreens.SelectedIndex = childIndex;
                    break;
                case 1:
                    this.tabPhoto.SelectedIndex = childIndex;
                    break;
                case 2:
                    this.tabPaper.SelectedIndex = childIndex;
                    break;
                case 3:
                    //no childtable in customized config tabcontrol
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unchecks every checked "rbRatio" preset except senderRadioButton, or every one of them
        /// when it is null. Every other control is searched recursively. Each uncheck runs
        /// radioButtons_Checked with Checked false, which updates only latestRData.
        /// </summary>
        private void uncheckAll(Control.ControlCollection controls, RadioButton senderRadioButton)
        {
            foreach (Control ctrl in controls)
            {
                if (ctrl is RadioButton && ctrl.Name.StartsWith("rbRatio"))
                {
                    if (ctrl != senderRadioButton && ((RadioButton)ctrl).Checked == true)
                    {
                        ((RadioButton)ctrl).Checked = false;
                    }
                }
                else
                {
                    this.uncheckAll(ctrl.Controls, senderRadioButton);
                }
            }
        }
    }
}
