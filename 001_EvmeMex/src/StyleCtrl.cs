/*
 * Hosts the photorealistic and non-photorealistic style panels as two tabs and records which one
 * is active. A tab switch stores its index in lwtype, writes this control into the render's XML
 * root, and then notifies either TabChanged subscribers or the non-photorealistic panel. Without
 * the advanced license the second tab is disabled and the switch handler stays detached, so a tab
 * change neither saves nor notifies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class StyleCtrl : UserControl, IXmlControl, ThumbnailPanelHostHost
    {
        /// <summary>
        /// Selected tab index as last recorded by a tab switch or by the unlicensed load; it is -1
        /// until then and is saved as "lwtype".
        /// </summary>
        private int lwtype = -1;
        private EventHandler TabChangedHandlers;
        private bool ignoreTabChange;

        public StyleCtrl()
        {
            InitializeComponent();
            if (!Globals.ADV_LICENSE)
            {
                tabPage38.Text = strings.NO_ADV_RENDER;
                tabPage38.Controls[0].Enabled = false;
                // Detached here, and since OnLoad returns early in this case, it is never
                // reattached.
                tbStyles.SelectedIndexChanged -= tbStyles_SelectedIndexChanged;
            }
            ControlScroller.makeTabScrollable(tbStyles);
        }

        /// <summary>
        /// Returns the selected tab's first child as a ThumbnailPanelHost, or null when there is no
        /// selected tab, no child, or a child of another type, because every exception is
        /// swallowed.
        /// </summary>
        public ThumbnailPanelHost GetCurrentPanel()
        {
            ThumbnailPanelHost panelhost = null;
            try 
            { 
                panelhost = (ThumbnailPanelHost)this.tbStyles.SelectedTab.Controls[0];
            }
            catch
            { }
            return panelhost;
        }

        public string XmlID
        {
            get;
            set;
        }

        public void LoadFromXML(XMLData data)
        {
            int selectedIndex = 0;
            try
            {
                // Blocks the switch handler, so restoring the tab neither rewrites the XML being
                // loaded nor notifies listeners.
                ignoreTabChange = true;
                if (Globals.ADV_LICENSE)
                {
                    string selIdx = data.GetData("selectedindex");
                    // A non-numeric value throws FormatException, which is caught below, leaving
                    // the current tab and clearing the flag.
                    if (selIdx != null) selectedIndex = int.Parse(selIdx);
                    tbStyles.SelectedIndex = selectedIndex;
                }
                else
                {
                    // Unlicensed data is forced to the photorealistic tab, and that choice is
                    // saved back at once.
                    tbStyles.SelectedIndex = 0;
                    lwtype = 0;
                    XML xml = new XML(Globals.FindLSParent(this).Render.Root);
                    xml.SaveToXML(this);
                }
                ignoreTabChange = false;
            }
            catch (FormatException)
            {
                ignoreTabChange = false;
            }
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("selectedindex", (decimal)tbStyles.SelectedIndex);
            data.AddData("lwtype", (decimal)lwtype);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!Globals.ADV_LICENSE)
            {
                // Returning before base.OnLoad also keeps the Load event from being raised.
                return;
            }
            base.OnLoad(e);
            // The designer may already have attached the handler; it is attached once.
            tbStyles.SelectedIndexChanged -= new EventHandler(tbStyles_SelectedIndexChanged);
            tbStyles.SelectedIndexChanged += new EventHandler(tbStyles_SelectedIndexChanged);
        }

        public event EventHandler TabChanged
        {
            add
            {
                TabChangedHandlers = (EventHandler)System.Delegate.Combine(TabChangedHandlers, value);
            }
            remove
            {
                TabChangedHandlers = (EventHandler)System.Delegate.Remove(TabChangedHandlers, value);
            }
        }

        private void tbStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreTabChange) return;
            lwtype = tbStyles.SelectedIndex;
            switch (tbStyles.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    // The panel is notified once, by FireTabChanged below.
                    break;
            }
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
            FireTabChanged();
        }

        public void FireTabChanged()
        {
            // Only the photorealistic tab reaches TabChanged subscribers; the other tab tells its
            // own panel instead.
            if (tbStyles.SelectedIndex == 0)
            {
                TabChangedEvent ev = new TabChangedEvent(stylePhotorealistic1);
                if (TabChangedHandlers != null)
                    TabChangedHandlers(this, ev);
            }
            else
                styleNonPhotoRealistic1.FireTabIndexChanged();
        }
    }
}
