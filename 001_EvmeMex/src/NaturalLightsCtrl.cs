using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// The west panel of the light studio: background, foreground, lights, style and output file
    /// tabs over one camera's render settings. Its panels find it by its Name (Globals.FindLSParent)
    /// to reach the settings and the renderer.
    /// </summary>
    public class NaturalLightsCtrl : UserControl
    {
        private TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        public BackgroundCtrl backgroundControl1 = new BackgroundCtrl();
        public ForegroundCtrl foregroundCtrl1 = new ForegroundCtrl { XmlID = "\\Foreground", Dock = DockStyle.Fill };
        public LightsCtrl lightsControl1 = new LightsCtrl();
        public StyleCtrl styleCtrl1 = new StyleCtrl { XmlID = "\\Style", Dock = DockStyle.Fill };
        public FileCtrl fileCtrl1 = new FileCtrl { Dock = DockStyle.Fill };

        public NaturalLightsCtrl()
        {
            Name = "NaturalLightsCtrl";
            Width = 330;
            AddPage("Background", backgroundControl1);
            AddPage("Foreground", foregroundCtrl1);
            AddPage("Lights", lightsControl1);
            AddPage("Style", styleCtrl1);
            AddPage("File", fileCtrl1);
            Controls.Add(tabs);
            tabs.SelectedIndexChanged += (s, e) => FireTabChanged();
        }

        private void AddPage(string text, Control panel)
        {
            var page = new TabPage(text);
            page.Controls.Add(panel);
            tabs.TabPages.Add(page);
        }

        /// <summary>The camera's render settings and renderer view that every panel edits.</summary>
        public XMLRender Render { get; private set; }

        /// <summary>Shows the settings of a camera in every panel, outer panels before the panels inside them.</summary>
        public bool Initialise(XMLRender render)
        {
            Render = render;
            return Load(new XML(render.Root), this);
        }

        private static bool Load(XML xml, Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                var panel = child as IXmlControl;
                if (panel != null && panel.XmlID != null && !xml.LoadFromXML(panel)) return false;
                if (!Load(xml, child)) return false;
            }
            return true;
        }

        /// <summary>The preset panel of the tab shown, whose thumbnails the strip shows; null when it has none.</summary>
        public ThumbnailPanelHost GetCurrentThumbnailThing()
        {
            switch (tabs.SelectedIndex)
            {
                case 0: return backgroundControl1.GetCurrentPanel();
                case 1: return foregroundCtrl1.GetCurrentPanel();
                case 2: return lightsControl1.lightInteriors1;
                case 3: return styleCtrl1.GetCurrentPanel();
                default: return fileCtrl1.GetCurrentPanel();
            }
        }

        private void FireTabChanged()
        {
            switch (tabs.SelectedIndex)
            {
                case 0: backgroundControl1.FireTabChanged(); break;
                case 1: foregroundCtrl1.FireTabChange(); break;
                case 2: lightsControl1.FireTabChanged(); break;
                case 3: styleCtrl1.FireTabChanged(); break;
                default: fileCtrl1.FireTabChanged(); break;
            }
        }
    }
}
