using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// A shader chosen from the droplistshader master (system_materials.xml): &lt;control
    /// type="droplistshader" label=".."&gt;&lt;lw parameter="id"/&gt;&lt;/control&gt;. An entry with hasref="true"
    /// lists categories (&lt;category id name ref/&gt;) whose ref names the next entry; the last entry lists
    /// shaders (&lt;shader id name path file value/&gt;). One list per step; choosing a shader applies it.
    /// The choices saved in the template (lw/droplistshader/item) are selected again on load.
    /// </summary>
    public class xmldroplistshader : UserControl
    {
        private class Choice
        {
            public XmlNode Node;
            public override string ToString() { return Node.Attributes["name"] != null ? Node.Attributes["name"].Value : Node.Attributes["id"].Value; }
        }

        private XmlDocument m_master = new XmlDocument();
        private XmlNode m_lw;
        private int m_lwhandle;
        private bool m_loading;
        private Label lblName = new Label { AutoSize = true, Location = new Point(3, 6) };
        private List<ComboBox> m_lists = new List<ComboBox>();
        private List<string> m_ids = new List<string>();

        public xmldroplistshader()
        {
            Size = new Size(205, 30);
            Controls.Add(lblName);
        }

        /// <summary>The id of the master entry this control starts from.</summary>
        public string Parameter { get; private set; }

        /// <summary>The category chosen in the list of master entry id, or null.</summary>
        public XmlNode GetSelectedCategoryXml(string id)
        {
            int level = m_ids.IndexOf(id);
            return level < 0 || m_lists[level].SelectedItem == null ? null : ((Choice)m_lists[level].SelectedItem).Node;
        }

        /// <summary>The shader chosen in the last list, or null.</summary>
        public XmlNode GetSelectedShader
        {
            get
            {
                ComboBox last = m_lists.Count == 0 ? null : m_lists[m_lists.Count - 1];
                return last == null || last.SelectedItem == null ? null : ((Choice)last.SelectedItem).Node;
            }
        }

        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            lblName.Text = control.Attributes["label"].Value;
            m_lw = control.SelectSingleNode("lw");
            if (m_lw == null || m_lw.Attributes["parameter"] == null) return false;
            Parameter = m_lw.Attributes["parameter"].Value;
            m_lwhandle = handle;
            m_master.Load(Globals.MATERIALMASTER_FILE);
            m_loading = true;
            bool built = Build(Parameter, 0);
            m_loading = false;
            return built;
        }

        private XmlNode Entry(string id)
        {
            return m_master.SelectSingleNode(string.Format("droplistshaders[@version=\"1.0.0\"]/droplistshader[@id=\"{0}\"]", id));
        }

        /// <summary>Shows the list of entry id at a step, and the steps that follow from its choice.</summary>
        private bool Build(string id, int level)
        {
            while (m_lists.Count > level)
            {
                Controls.Remove(m_lists[level]);
                m_lists.RemoveAt(level);
                m_ids.RemoveAt(level);
            }
            XmlNode entry = Entry(id);
            if (entry == null) return false;
            var list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 3 + 26 * level), Width = 110 };
            foreach (XmlNode node in entry.SelectNodes(entry.Attributes["hasref"].Value == "true" ? "category" : "shader"))
                list.Items.Add(new Choice { Node = node });
            XmlNode saved = m_lw.SelectSingleNode(string.Format("droplistshader[@id=\"{0}\"]/item/@id", id));
            foreach (Choice choice in list.Items)
                if (saved != null && choice.Node.Attributes["id"].Value == saved.Value) list.SelectedItem = choice;
            if (list.SelectedIndex < 0 && list.Items.Count > 0) list.SelectedIndex = 0;
            m_lists.Add(list);
            m_ids.Add(id);
            Controls.Add(list);
            Height = 30 + 26 * level;
            list.SelectedIndexChanged += (s, e) => Chosen(level);
            return Chosen(level);
        }

        private bool Chosen(int level)
        {
            XmlNode node = GetSelectedCategoryXml(m_ids[level]);
            if (node == null) return true;
            if (node.Name == "category") return Build(node.Attributes["ref"].Value, level + 1);
            var shader = new Shaders(node.Attributes["id"].Value, node.Attributes["name"].Value, node.Attributes["path"].Value,
                node.Attributes["file"].Value, node.Attributes["value"].Value);
            bool applied = shader.SetLW(m_lwhandle);
            if (!m_loading) LWHelper.MERefresh(m_lwhandle, 2);
            return applied;
        }
    }
}
