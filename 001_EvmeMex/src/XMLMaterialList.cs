/*
 * Scans the materials directory for XML files other than the master file and groups the raw XML of
 * each material element by its category attribute, exposed through Materials. Each load clears
 * earlier results first. A file that fails to load or parse shows an error box and stops the scan
 * with false, keeping whatever was added before the error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace EvmeMex
{
    class XMLMaterialList
    {
        #region PublicProperties
        public Dictionary<string, List<string>> Materials { get { return m_Materials; } }
        #endregion

        #region Methods
        public bool LoadMaterials()
        {
            m_Materials.Clear();
            string[] xmlFiles = Directory.GetFiles(Globals.MATERIALS_DIR);
            foreach (string file in xmlFiles)
            {
                // The extension and master-file checks ignore case, and the master file is matched
                // against the full path that GetFiles returns.
                if (string.Compare(Path.GetExtension(file), ".xml", true) == 0 &&
                    string.Compare(file, Globals.MATERIALMASTER_FILE, true) != 0)
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(file);
                        foreach (XmlNode mtl in doc.SelectNodes("materials/material"))
                        {
                            // which category does this belong to?
                            XmlAttribute catAttrib = mtl.Attributes["category"];
                            // Elements without a category attribute go under this default.
                            string cat = "Miscellaneous";
                            if (catAttrib != null)
                                cat = catAttrib.Value;

                            if (!m_Materials.ContainsKey(cat))
                                m_Materials[cat] = new List<string>();

                            // Stores the element's whole markup, with its attributes and children,
                            // as a string.
                            m_Materials[cat].Add(mtl.OuterXml);
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(string.Format("Error {0} - {1}", file, e.Message),
                            "Loading Materials",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        Dictionary<string, List<string>> m_Materials = new Dictionary<string, List<string>>();
    }
}
