/*
 * Lets the user pick one of five foreground modes on a tab control: none, fog, ground fog, light
 * fog or image. Each non-none tab holds a panel that does its own LW and XML work. A user-driven
 * tab change stores the new index in lwtype and saves this control to the render settings XML. It
 * then applies the panel's preset 0, or for "none" sets the foreground type to 0 and refreshes,
 * saves again and raises TabSelectedIndexChanged with the current panel. LoadFromXML and Disable
 * raise ignoreTabChange so that selection changes made from code apply and save nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EvmeMex
{
    public class ForegroundCtrl : UserControl, IXmlControl, ThumbnailPanelHostHost
    {
        #region Implementation of IXML

        public string XmlID { get; set; }

        /// <summary>
        /// Restores only the selected tab; lwtype is not read back, and no event fires because
        /// ignoreTabChange suppresses the handler. A missing "selectedindex" gives tab 0, and "3"
        /// selects the light fog tab. A non-numeric value throws FormatException, which is caught,
        /// so the current tab stays. The finally block clears the flag even on that path.
        /// </summary>
        public void LoadFromXML(XMLData data)
        {
            int data_type = 0;
            try
            {
                this.ignoreTabChange = true;
                string selectedindex = data.GetData("selectedindex");
                if (selectedindex != null)
                    data_type = int.Parse(selectedindex);
                this.tbForeground.SelectedIndex = data_type;
            }
            catch (FormatException) { }
            finally
            {
                this.ignoreTabChange = false;
            }
        }

        /// <summary>
        /// lwtype mirrors SelectedIndex, because updateIndex sets it before each save, so both keys
        /// normally hold the same number.
        /// </summary>
        public void SaveToXML(XMLData data)
        {
            data.AddData("selectedindex", tbForeground.SelectedIndex);
            data.AddData("lwtype", lwtype);
        }

        #endregion Implementation of IXML

        /// <summary>
        /// Saves once before applying, so the XML holds the new lwtype. It saves again after
        /// applying because apply(0) loads preset 0 into the panel and changes its values. The
        /// event fires even when apply is false.
        /// </summary>
        private void updateIndex(bool apply)
        {
            this.lwtype = tbForeground.SelectedIndex;

            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this); // save this control's current settings to the RenderSettings xml.

            if (apply)
            {
                // Cases 0–4 follow the tab order set in ShowAllTabs; reordering the pages needs
                // both switches here and in GetCurrentPanel changed to match.
                switch (this.tbForeground.SelectedIndex)
                {
                    case 0: // none
                        LWHelper.SVSetFGType(Globals.FindLSParent(this).Render.LW, 0);
                        Globals.RefreshRender(this, 0, true);
                        break;
                    case 1:
                        this.foregroundFog1.apply(0);
                        break;
                    case 2:
                        this.foregroundFogGround1.apply(0);
                        break;
                    case 3:
                        this.foregroundFogLight1.apply(0);
                        break;
                    case 4:
                        this.foregroundImage1.apply(0);
                        break;
                }

                // Load settings that were changed to the XML, so they match up with whats in LW.
                xml.SaveToXML(this);
            }
            FireTabChange();
        }

        /// <summary>
        /// Returns null for "none" and for any index outside 0–4. While disabled, the lone disabled
        /// page is index 0, so this also returns null.
        /// </summary>
        public ThumbnailPanelHost GetCurrentPanel()
        {
            switch (this.tbForeground.SelectedIndex)
            {
                case 0:
                    return null;
                case 1:
                    return foregroundFog1;
                case 2:
                    return foregroundFogGround1;
                case 3:
                    return foregroundFogLight1;
                case 4:
                    return foregroundImage1;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Swaps the visible tab pages. The pages and their panels are kept and re-added, so their
        /// settings survive; the selection changes this makes apply and save nothing.
        /// </summary>
        public void Disable(bool disabled)
        {
            // The flag must be set before the pages change, because removing and adding pages
            // moves SelectedIndex and would otherwise run updateIndex.
            this.ignoreTabChange = true;
            if (disabled)
            {
                HideAllTabs();
            }
            else
            {
                ShowAllTabs();
            }
            this.ignoreTabChange = false;
        }

        private void HideAllTabs()
        {
            RemoveAllTabs();
            this.tbForeground.TabPages.Add(tbDisabled);
        }

        /// <summary>
        /// The order of the Add calls defines the tab indices 0–4 that updateIndex, GetCurrentPanel
        /// and the saved "selectedindex" rely on.
        /// </summary>
        private void ShowAllTabs()
        {

            RemoveAllTabs();
            this.tbForeground.TabPages.Add(tbNone);
            this.tbForeground.TabPages.Add(tbFog);
            this.tbForeground.TabPages.Add(tbFogGround);
            this.tbForeground.TabPages.Add(tbFogLight);
            this.tbForeground.TabPages.Add(tbImage);
            this.tbForeground.TabPages.Remove(tbDisabled);
        }

        private void RemoveAllTabs()
        {
            foreach (TabPage page in tbForeground.TabPages)
            {
                tbForeground.TabPages.Remove(page);
            }
        }

        ///
        /// Allow an event handler to register to know when the selected tab has changed
        ///
        public event EventHandler TabSelectedIndexChanged;


        ///
        /// Fire the TabSelectedIndex event.
        ///
        public void FireTabChange()
        {
            if (TabSelectedIndexChanged != null)
            {
                // The event argument carries the panel from GetCurrentPanel, so handlers must
                // accept null when "none" is selected.
                TabChangedEvent e = new TabChangedEvent(this.GetCurrentPanel());
                this.TabSelectedIndexChanged(this, e);
            }
        }

        #region Initialisation
        public ForegroundCtrl()
        {
            InitializeComponent();
            ControlScroller.makeTabScrollable(this.tbForeground);
        }
        #endregion
        private void tbForeground_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Programmatic changes from LoadFromXML and Disable end here without applying or
            // saving.
            if (ignoreTabChange) { return; }
            this.updateIndex(true);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForegroundCtrl));
            this.tbForeground = new System.Windows.Forms.TabControl();
            this.tbNone = new System.Windows.Forms.TabPage();
            this.label94 = new System.Windows.Forms.Label();
            this.tbFog = new System.Windows.Forms.TabPage();
            this.foregroundFog1 = new EvmeMex.ForegroundFog();
            this.tbFogGround = new System.Windows.Forms.TabPage();
            this.foregroundFogGround1 = new EvmeMex.ForegroundFogGround();
            this.tbFogLight = new System.Windows.Forms.TabPage();
            this.foregroundFogLight1 = new EvmeMex.ForegroundFogLight();
            this.tbImage = new System.Windows.Forms.TabPage();
            this.foregroundImage1 = new EvmeMex.ForegroundImage();
            this.tbDisabled = new System.Windows.Forms.TabPage();
            this.lblDisabled = new System.Windows.Forms.Label();
            this.tbForeground.SuspendLayout();
            this.tbNone.SuspendLayout();
            this.tbFog.SuspendLayout();
            this.tbFogGround.SuspendLayout();
            this.tbFogLight.SuspendLayout();
            this.tbImage.SuspendLayout();
            this.tbDisabled.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbForeground
            // 
            this.tbForeground.Controls.Add(this.tbNone);
            this.tbForeground.Controls.Add(this.tbFog);
            this.tbForeground.Controls.Add(this.tbFogGround);
            this.tbForeground.Controls.Add(this.tbFogLight);
            this.tbForeground.Controls.Add(this.tbImage);
            resources.ApplyResources(this.tbForeground, "tbForeground");
            this.tbForeground.Multiline = true;
            this.tbForeground.Name = "tbForeground";
            this.tbForeground.SelectedIndex = 0;
            this.tbForeground.SelectedIndexChanged += new System.EventHandler(this.tbForeground_SelectedIndexChanged_1);
            // 
            // tbNone
            // 
            this.tbNone.BackColor = System.Drawing.SystemColors.Control;
            this.tbNone.Controls.Add(this.label94);
            resources.ApplyResources(this.tbNone, "tbNone");
            this.tbNone.Name = "tbNone";
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            // 
            // tbFog
            // 
            this.tbFog.BackColor = System.Drawing.SystemColors.Control;
            this.tbFog.Controls.Add(this.foregroundFog1);
            resources.ApplyResources(this.tbFog, "tbFog");
            this.tbFog.Name = "tbFog";
            // 
            // foregroundFog1
            // 
            resources.ApplyResources(this.foregroundFog1, "foregroundFog1");
            this.foregroundFog1.Name = "foregroundFog1";
            this.foregroundFog1.TParent = null;
            this.foregroundFog1.XmlID = "\\Foreground\\Fog";
            // 
            // tbFogGround
            // 
            this.tbFogGround.BackColor = System.Drawing.SystemColors.Control;
            this.tbFogGround.Controls.Add(this.foregroundFogGround1);
            resources.ApplyResources(this.tbFogGround, "tbFogGround");
            this.tbFogGround.Name = "tbFogGround";
            // 
            // foregroundFogGround1
            // 
            resources.ApplyResources(this.foregroundFogGround1, "foregroundFogGround1");
            this.foregroundFogGround1.Name = "foregroundFogGround1";
            this.foregroundFogGround1.TParent = null;
            this.foregroundFogGround1.XmlID = "\\Foreground\\FogGround";
            // 
            // tbFogLight
            // 
            this.tbFogLight.BackColor = System.Drawing.SystemColors.Control;
            this.tbFogLight.Controls.Add(this.foregroundFogLight1);
            resources.ApplyResources(this.tbFogLight, "tbFogLight");
            this.tbFogLight.Name = "tbFogLight";
            // 
            // foregroundFogLight1
            // 
            resources.ApplyResources(this.foregroundFogLight1, "foregroundFogLight1");
            this.foregroundFogLight1.Name = "foregroundFogLight1";
            this.foregroundFogLight1.TParent = null;
            this.foregroundFogLight1.XmlID = "\\Foreground\\FogLight";
            // 
            // tbImage
            // 
            this.tbImage.BackColor = System.Drawing.SystemColors.Control;
            this.tbImage.Controls.Add(this.foregroundImage1);
            resources.ApplyResources(this.tbImage, "tbImage");
            this.tbImage.Name = "tbImage";
            // 
            // foregroundImage1
            // 
            resources.ApplyResources(this.foregroundImage1, "foregroundImage1");
            this.foregroundImage1.Name = "foregroundImage1";
            this.foregroundImage1.TParent = null;
            this.foregroundImage1.XmlID = "\\Foreground\\Image";
            // 
            // tbDisabled
            // 
            this.tbDisabled.Controls.Add(this.lblDisabled);
            resources.ApplyResources(this.tbDisabled, "tbDisabled");
            this.tbDisabled.Name = "tbDisabled";
            this.tbDisabled.UseVisualStyleBackColor = true;
            // 
            // lblDisabled
            // 
            resources.ApplyResources(this.lblDisabled, "lblDisabled");
            this.lblDisabled.Name = "lblDisabled";
            // 
            // ForegroundCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbForeground);
            this.Name = "ForegroundCtrl";
            this.tbForeground.ResumeLayout(false);
            this.tbNone.ResumeLayout(false);
            this.tbNone.PerformLayout();
            this.tbFog.ResumeLayout(false);
            this.tbFog.PerformLayout();
            this.tbFogGround.ResumeLayout(false);
            this.tbFogGround.PerformLayout();
            this.tbFogLight.ResumeLayout(false);
            this.tbFogLight.PerformLayout();
            this.tbImage.ResumeLayout(false);
            this.tbImage.PerformLayout();
            this.tbDisabled.ResumeLayout(false);
            this.tbDisabled.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tbForeground;
        private System.Windows.Forms.TabPage tbNone;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TabPage tbFog;
        private System.Windows.Forms.TabPage tbFogGround;
        private System.Windows.Forms.TabPage tbFogLight;
        private System.Windows.Forms.TabPage tbImage;
        public ForegroundFog foregroundFog1;
        public ForegroundFogGround foregroundFogGround1;
        public ForegroundFogLight foregroundFogLight1;
        public ForegroundImage foregroundImage1;
        private System.Windows.Forms.TabPage tbDisabled;
        private System.Windows.Forms.Label lblDisabled;

        /// <summary>
        /// Holds the index of the last applied foreground tab and is written to XML as "lwtype".
        /// </summary>
        public int lwtype;

        /// <summary>
        /// While true, tab selection changes skip updateIndex. It is set only around code-driven
        /// selection changes.
        /// </summary>
        private bool ignoreTabChange;
    }
}
