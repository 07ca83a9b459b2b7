/*
 * Shows one tab page for each background kind and keeps the selected page in step with the
 * background element's lwtype, which is the page index plus one. LoadFromXML selects the stored
 * page while ignoreTabChange is set, so loading never writes the settings back or applies a
 * preset. When the user switches tabs, the new lwtype is saved into the render settings, the new
 * page's first preset is applied, and BackgroundChanged reports that page's panel. Each page must
 * hold a ThumbnailPanelHost as its first control, because GetCurrentPanel casts to that type.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// The background tab of the light studio: a page for each kind of background (colour, horizon,
    /// image, HDRI); the background element keeps the chosen kind as lwtype (1 to 4). Choosing a
    /// page applies its first preset and raises BackgroundChanged with the page's panel.
    /// </summary>
    public class BackgroundCtrl : UserControl, IXmlControl
    {
        private TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        public BackgroundColour backgroundColour1 = new BackgroundColour { XmlID = "\\Background\\Colour", Dock = DockStyle.Fill };
        public BackgroundHorizon backgroundHorizon1 = new BackgroundHorizon { XmlID = "\\Background\\Horizon", Dock = DockStyle.Fill };
        public BackgroundImageControl backgroundImageControl1 = new BackgroundImageControl { XmlID = "\\Background\\Image", Dock = DockStyle.Fill };
        public Background3DHDRI background3DHDRI1 = new Background3DHDRI { XmlID = "\\Background\\HDRI", Dock = DockStyle.Fill };
        /// <summary>
        /// Set only for the length of LoadFromXML, so a selection made from stored data does not
        /// save or apply anything.
        /// </summary>
        private bool ignoreTabChange;

        public event EventHandler BackgroundChanged;

        public BackgroundCtrl()
        {
            Dock = DockStyle.Fill;
            AddPage("Colour", backgroundColour1);
            AddPage("Horizon", backgroundHorizon1);
            AddPage("Image", backgroundImageControl1);
            AddPage("HDRI", background3DHDRI1);
            Controls.Add(tabs);
            // The handler is attached only after all the pages are added, so it does not run
            // during construction, when there is no light studio parent for it to look up.
            tabs.SelectedIndexChanged += tabs_SelectedIndexChanged;
        }

        private void AddPage(string text, Control panel)
        {
            // AutoScroll lets a panel taller than the page be scrolled into view.
            var page = new TabPage(text) { AutoScroll = true };
            page.Controls.Add(panel);
            tabs.TabPages.Add(page);
        }

        public string XmlID { get { return "\\Background"; } }

        public void LoadFromXML(XMLData data)
        {
            ignoreTabChange = true;
            // A missing lwtype defaults to 1, the Colour page.
            int lwtype = data.GetDataAsInt2("lwtype", 1);
            // A value outside 1 to TabCount, such as 0 or 5, leaves the current page selected;
            // lwtype 3 selects index 2, the Image page.
            if (lwtype >= 1 && lwtype <= tabs.TabCount) tabs.SelectedIndex = lwtype - 1;
            ignoreTabChange = false;
        }

        public void SaveToXML(XMLData data)
        {
            // The HDRI page (index 3) is stored as lwtype 4; selectedindex keeps the same choice
            // zero-based.
            data.AddData("lwtype", tabs.SelectedIndex + 1);
            data.AddData("selectedindex", tabs.SelectedIndex);
        }

        public ThumbnailPanelHost GetCurrentPanel()
        {
            // Throws if the selected page's first control is not a ThumbnailPanelHost, or if no
            // page is selected.
            return (ThumbnailPanelHost)tabs.SelectedTab.Controls[0];
        }

        public void FireTabChanged()
        {
            if (BackgroundChanged != null) BackgroundChanged(this, new TabChangedEvent(GetCurrentPanel()));
        }

        private void tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreTabChange) return;
            // The new lwtype is saved before the preset is applied, so the preset's own save and
            // reload happen with the matching background kind already set.
            new XML(Globals.FindLSParent(this).Render.Root).SaveToXML(this);
            GetCurrentPanel().apply(0);
            FireTabChanged();
        }
    }

    /// <summary>The lights tab of the light studio: the lighting presets of the interiors light.</summary>
    public class LightsCtrl : UserControl
    {
        public LightInteriors lightInteriors1 = new LightInteriors { Dock = DockStyle.Top };

        public event EventHandler TabSelectedIndexChanged;

        public LightsCtrl()
        {
            Dock = DockStyle.Fill;
            AutoScroll = true;
            Controls.Add(lightInteriors1);
        }

        public void FireTabChanged()
        {
            // Always reports lightInteriors1, the only preset panel on this tab.
            if (TabSelectedIndexChanged != null) TabSelectedIndexChanged(this, new TabChangedEvent(lightInteriors1));
        }
    }
}
