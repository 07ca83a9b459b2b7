/*
 * Builds WinForms control tables from a material XML description and later writes the user's
 * droplist shader and cast shadow choices back into a template. FromXml parses the XML and, for a
 * version 1.0.1 material, turns its scale attribute into an extra infinite slider control. It then
 * fills one TableLayoutPanel per controlpanel element, plus one for loose control elements,
 * through LoadControlPanel, and stacks them in the parent with AddBelow. GetSelectionsXml reads
 * the controls back out of those tables, so it only finds selections after FromXml has filled the
 * same panel; its ProcItem helper looks shader definitions up in the shared m_simplecontrols
 * document.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace EvmeMex
{
    class xmlcontrolpanel
    {
        /// <summary>
        /// Shared lookup of droplist shader definitions; GetSelectionsXml reloads it from the
        /// master file on each call before ProcItem reads it.
        /// </summary>
        private static XmlDocument m_simplecontrols = new XmlDocument();

        /// <summary>
        /// Returns false only when the root is not a 1.0.1 material; otherwise true, whether or not
        /// a slider was added. A scale of 1.5 becomes an infinite slider with value 1.5, range 0.01
        /// to 99 and step 0.01.
        /// </summary>
        private static bool Load1_0_1(XmlDocument doc)
        {
            XmlNode matnode = doc.SelectSingleNode("material[@version='1.0.1']");
            if (matnode == null)
            {
                return false;
            }
            XMLAttributes att = new XMLAttributes(matnode);
            // -1 is the fallback passed in, so a scale of exactly -1 is treated like a missing one
            // and nothing is added.
            decimal scale = att.GetDecimal("scale", -1);
            if (scale == -1)
            {
                return true;
            }

            XmlNode node = doc.CreateNode(XmlNodeType.Element, "control", "");
            node.InnerXml = string.Format("<lw parameter='-1' datatype='float' min='0.01' max='99' step='0.01' decimals='2' value='{0}'/>", scale);
            XmlAttribute label = doc.CreateAttribute("label"); label.Value = strings.STR_SCALE; node.Attributes.Append(label);
            XmlAttribute type = doc.CreateAttribute("type"); type.Value = "infiniteslider"; node.Attributes.Append(type);
            // A null reference node makes InsertAfter put the new control first among the
            // material's children, so the loose-control pass in FromXml picks it up.
            matnode.InsertAfter(node, null);
            
            return true;
        }

        /// <summary>
        /// Clears the parent first, so a failed build leaves it empty or holding only the tables
        /// added before the failure. Returns null on unparsable XML, on a root that is neither a
        /// 1.0.0 or 1.0.1 material nor an item with an lw child, on any control that fails to load,
        /// and when there are no loose controls. Otherwise it returns the loose-control table.
        /// </summary>
        public static Control FromXml(string xml, Panel parent, int handle, bool embedded)
        {
            parent.Controls.Clear();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (Exception)
            {
                return null;
            }

            bool is1_0_0, is1_0_1;
            is1_0_0 = doc.SelectSingleNode("material[@version='1.0.0']") != null;
            is1_0_1 = doc.SelectSingleNode("material[@version='1.0.1']") != null;
            if (is1_0_1)
            {
                // The result can be ignored here because the root is already known to be a 1.0.1
                // material.
                Load1_0_1(doc);
            }

            if (!is1_0_0 && !is1_0_1)
            {

                bool bislw = doc.SelectSingleNode("item/lw") != null;
                if (!bislw)
                {
                    return null;
                }
            }

            //load the control panels
            TableLayoutPanel tbl;
            foreach (XmlNode node in doc.SelectNodes("*/controlpanel"))
            {
                tbl = new TableLayoutPanel();
                tbl.SuspendLayout();
                tbl.AutoSize = true;
                tbl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tbl.Padding = new Padding(0); ;
                tbl.Margin = new Padding(0);
                // A single failing panel aborts the whole build; tables already added stay in the
                // parent.
                if (!LoadControlPanel(node, tbl, handle, embedded))
                {
                    return null;
                }
                AddBelow(parent, tbl);
                tbl.ResumeLayout(true);
            }

            //load the separate controls
            {
                // This element gathers the loose controls into a panel that LoadControlPanel can
                // read. Its border attribute has an empty value, so the border check there fails
                // and cells get no border.
                XmlNode x = doc.CreateElement("controlpanel");
                {
                    XmlAttribute att = doc.CreateAttribute("border"); x.Attributes.Append(att);


                    XmlNodeList nl = doc.SelectNodes("*/control");
                    if (nl != null && nl.Count > 0)
                    {
                        foreach (XmlNode c in nl)
                        {
                            // AppendChild moves each control out of the root into the gathered
                            // element rather than copying it.
                            x.AppendChild(c);
                        }

                        tbl = new TableLayoutPanel();
                        tbl.SuspendLayout();
                        tbl.AutoSize = true;
                        tbl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                        tbl.Padding = new Padding(0); ;
                        tbl.Margin = new Padding(0);
                        if (!LoadControlPanel(x, tbl, handle, embedded))
                        {
                            return null;
                        }
                        AddBelow(parent, tbl);
                        tbl.ResumeLayout(true);

                        // Only this loose-control table is returned; tables built from
                        // controlpanel elements are reached through the parent.
                        return tbl;
                    }
                }

            }

            

            

            // Reached when the root has no loose controls, even if controlpanel tables were built.
            return null;
        }

        /// <summary>Adds a table below the tables already in the panel.</summary>
        private static void AddBelow(Panel parent, TableLayoutPanel tbl)
        {
            // Stacks tables vertically: top is the lowest Bottom among existing children, or 0
            // when the panel is empty. Existing bottoms of 40 and 95 put the new table at 95.
            int top = 0;
            foreach (Control c in parent.Controls) top = Math.Max(top, c.Bottom);
            tbl.Top = top;
            parent.Controls.Add(tbl);
        }

        /// <summary>
        /// Replaces template with its re-serialized XML, with selections filled in. Controls are
        /// searched only one level inside the parent's TableLayoutPanels. Load and parse errors are
        /// not caught here.
        /// </summary>
        public static void GetSelectionsXml( ref string template, Panel parent)
        {
            m_simplecontrols.Load(Globals.MATERIALMASTER_FILE);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(template);
            XmlCastShadow xmlcastshadow =  null;
            // The cast shadow box is found whether or not the template has droplistshaders; the
            // last one found wins.
            foreach (Control ctrl in parent.Controls)
                if (ctrl is TableLayoutPanel)
                    foreach (Control ctrl2 in ctrl.Controls)
                        if (ctrl2 is XmlCastShadow) xmlcastshadow = (XmlCastShadow)ctrl2;
            // Each droplistshader control's lw keeps only its parameter attribute. ProcItem then
            // appends the selections of every droplist control whose Parameter matches it.
            foreach (XmlNode node in doc.SelectNodes("*/control[@type=\"droplistshader\"]"))
            {
                XmlNode lw = node.SelectSingleNode("lw");
                string id = lw.Attributes["parameter"].Value;
                lw.RemoveAll();

                // Append returns the attribute it added, so the value is set on the attribute that
                // is now in the tree.
                lw.Attributes.Append(doc.CreateAttribute("parameter")).Value = id;
                
                foreach (Control ctrl in parent.Controls)
                {
                    if (ctrl is TableLayoutPanel)
                    {
                        foreach (Control ctrl2 in ctrl.Controls)
                        {
                            if (ctrl2 is xmldroplistshader)
                            {
                                xmldroplistshader droplist = (xmldroplistshader)ctrl2;
                                if (droplist.Parameter == id)
                                {
                                    ProcItem(doc, lw, id, droplist);
                                }
                            }
                        }
                    }
                }

            }
          
            // The castshadow node is reduced to type, label, visible and value. A missing label or
            // visible falls back to "Cast Shadow" or "false", and value reflects the checkbox
            // state.
            if (xmlcastshadow != null)
            {
                XmlNode x = doc.SelectSingleNode("*/control[@type=\"castshadow\"]");
                if (x != null)
                {
                    string label = x.Attributes["label"] != null ? x.Attributes["label"].Value : "Cast Shadow";
                    string visible = x.Attributes["visible"] != null ? x.Attributes["visible"].Value : "false";
                    x.RemoveAll();
                    x.Attributes.Append(doc.CreateAttribute("type")).Value = "castshadow";
                    x.Attributes.Append(doc.CreateAttribute("label")).Value = label;
                    x.Attributes.Append(doc.CreateAttribute("visible")).Value = visible;
                    x.Attributes.Append(doc.CreateAttribute("value")).Value = xmlcastshadow.CastShadow ? "true": "false";
                }
            }
            template = doc.OuterXml;
        }

        /// <summary>
        /// Looks id up among the 1.0.0 droplistshader definitions, and does nothing for an unknown
        /// id. A definition with hasref="true" appends its selected category and then recurses on
        /// that category's ref, so each level of the chain adds one droplistshader element to the
        /// same lw. For example, A has a ref and its selected category C refs B, and B has no ref.
        /// This yields A with item C, then B with the selected shader's id.
        /// </summary>
        private static void ProcItem(XmlDocument xdoc, XmlNode lw, string id, xmldroplistshader drop)
        {
            XmlNode xml0 = m_simplecontrols.SelectSingleNode(string.Format("droplistshaders[@version=\"1.0.0\"]/droplistshader[@id=\"{0}\"]", id));
            if (xml0 == null)
            {
                return;
            }
            // A missing hasref attribute gives null, which is handled like any value other than
            // "true".
            string hasref = xml0.Attributes["hasref"]?.Value;
            if (hasref == "true")
            {
                XmlNode xns = drop.GetSelectedCategoryXml(xml0.Attributes["id"].Value);
                if (xns == null)
                {
                    // Stops the chain here; elements appended for earlier levels stay in lw.
                    MessageBox.Show("did not find droplistshader");
                    return;
                }
                
                XmlNode dl = xdoc.CreateElement("droplistshader");
                XmlAttribute attrid = xdoc.CreateAttribute("id");
                attrid.Value = id;
                dl.Attributes.Append(attrid);

                XmlNode item = xdoc.CreateElement("item");
                XmlAttribute attr2 = xdoc.CreateAttribute("id"); attr2.Value = xns.Attributes["id"].Value; 
                item.Attributes.Append(attr2);
                dl.AppendChild(item);

                lw.AppendChild(dl);
               
                string @ref = xns.Attributes["ref"].Value;
                ProcItem(xdoc, lw, @ref, drop);
            }
            else
            {
                XmlNode xmlshader = drop.GetSelectedShader;
                XmlNode dl = xdoc.CreateElement("droplistshader");
                XmlAttribute attrid = xdoc.CreateAttribute("id");
                attrid.Value = id;
                dl.Attributes.Append(attrid);

                XmlNode item = xdoc.CreateElement("item");
                XmlAttribute attr2 = xdoc.CreateAttribute("id"); attr2.Value = xmlshader.Attributes["id"].Value;
                item.Attributes.Append(attr2);
                
                dl.AppendChild(item);

                lw.AppendChild(dl);
                
               
            }

       
        }

        /// <summary>
        /// Without a cols attribute the table has one column; a non-numeric value gives 0, because
        /// TryParse writes 0 on failure. Returns false at the first control that fails and true
        /// otherwise, including when there are no controls.
        /// </summary>
        private static bool LoadControlPanel(XmlNode controlpanel, TableLayoutPanel pnl, int handle, bool bloadfromlw)
        {
            XmlAttribute cols = controlpanel.Attributes["cols"];
            int ncols = 1;
            if (cols != null)
            {
                int.TryParse(cols.Value, out ncols);
            }
            pnl.ColumnCount = ncols;

            // Only the exact value "true" turns on single cell borders.
            if (controlpanel.Attributes["border"] != null && controlpanel.Attributes["border"].Value == "true")
            {
                pnl.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            }
            Control control;            
            foreach (XmlNode node in controlpanel.SelectNodes("control"))
            {
                control = null;
                // Keeps "null" in the error message when the label attribute is missing and
                // reading it throws.
                string label = "null";
                try
                {
                    label = node.Attributes["label"].Value.ToString();
                    string type = node.Attributes["type"].Value.ToString();
                    bool success = false;
                    // Castshadow and separator loaders do not receive the embedded flag, and
                    // separator gets no handle. An unknown type counts as a failure.
                    switch (type)
                    {
                        case "castshadow":
                            XmlCastShadow xmlcastshadow = new XmlCastShadow();
                            success = xmlcastshadow.LoadControl(node, handle);
                            control = xmlcastshadow;
                            break;   
                        case "separator":
                            xmlcolorseparator xmlseparator = new xmlcolorseparator();
                            success = xmlseparator.LoadControl(node);
                            control = xmlseparator;
                            break;
                        case "numericupdown":
                            xmlnumericupdown xmlnumeric = new xmlnumericupdown();
                            success = xmlnumeric.LoadControl(node, handle, bloadfromlw);
                            control = xmlnumeric;
                            break;
                        case "optiontrackbar":
                            xmloptiontrackbar xmloptiontrackbar = new xmloptiontrackbar();
                            success = xmloptiontrackbar.LoadControl(node, handle, bloadfromlw);
                            control = xmloptiontrackbar;
                            break;
                        case "droplistshader": 
                            xmldroplistshader xmldroplist = new xmldroplistshader();
                            success = xmldroplist.LoadControl(node, handle, bloadfromlw);
                            control = xmldroplist;
                            break;
                        case "color":
                            xmlcolorpicker xmlcolor= new xmlcolorpicker();
                            success = xmlcolor.LoadControl(node, handle, bloadfromlw);
                            control = xmlcolor;
                            break;
                        case "dropdown":
                            xmldropdown xmldrop = new xmldropdown();
                            success = xmldrop.LoadControl(node, handle, bloadfromlw);
                            control = xmldrop;
                            break;
                        case "slider":
                            xmlslider xmlslider = new xmlslider();
                            success = xmlslider.LoadControl(node, handle, bloadfromlw);
                            control = xmlslider;
                            break;
                        case "infiniteslider":
                            xmlinfiniteslider xmlinfiniteslider = new xmlinfiniteslider();
                            success = xmlinfiniteslider.LoadControl(node, handle, bloadfromlw);
                            control = xmlinfiniteslider;
                            break;
                        case "xyz":
                            xmlxyz xmlxyz = new xmlxyz();
                            success = xmlxyz.LoadControl(node, handle, bloadfromlw);
                            control = xmlxyz;
                            break;
                        case "checkbox":
                            xmlcheckbox xmlcheckbox = new xmlcheckbox();
                            success = xmlcheckbox.LoadControl(node, handle, bloadfromlw);
                            control = xmlcheckbox;
                            break;
                        case "imageselector":
                            xmlimageselector2 xmlimg2 = new xmlimageselector2();
                            success = xmlimg2.LoadControl(node, handle, bloadfromlw);
                            control = xmlimg2;
                            break;
                        default:
                            success = false;
                            control = null;
                            break;
                    }

                    if (!success)
                    {
                        // The message shows the failing control's XML and its parent's inner XML.
                        string innerxml = string.Format("Error in XML {0}:{1}. Parent:{2}", type, node.OuterXml, node.ParentNode.InnerXml);
                        MessageBox.Show(innerxml);
                        return false;
                    }
                    // Controls fill cells in document order according to ColumnCount. A
                    // non-numeric colspan or rowspan makes int.Parse throw, which is handled by
                    // the catch below.
                    pnl.Controls.Add(control);
                    if (node.Attributes["colspan"] != null)
                    {
                        pnl.SetColumnSpan(control, int.Parse(node.Attributes["colspan"].Value));
                    }
                    if (node.Attributes["rowspan"] != null)
                    {
                        pnl.SetRowSpan(control, int.Parse(node.Attributes["rowspan"].Value));
                    }

                }
                catch (Exception err)
                {
                    // Any exception, including those from a control's loader, is reported with the
                    // panel's XML and stops the remaining controls.
                    MessageBox.Show(string.Format("Invalid XML in control \"{0}\".{1}. Error: {2}", label, controlpanel.InnerXml, err.Message));
                    return false;
                }
            }
            return true;

        }

    }
}
