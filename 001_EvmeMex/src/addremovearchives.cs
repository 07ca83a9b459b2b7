using System;
using System.Collections;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// The list of material archives, archives.xml in the LWA folder:
    /// &lt;archives&gt;&lt;archive path="materials.lwa" color="Black" readonly="false" translatable="true"/&gt;&lt;/archives&gt;
    /// with each path relative to the LWA folder.
    /// </summary>
    public class addremovearchives
    {
        /// <summary>Adds an archiveitem for each archive listed; false when the list cannot be read.</summary>
        public static bool LoadXML(ArrayList archives)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Globals.ARCHIVES_FILE);
            }
            catch (Exception)
            {
                return false;
            }
            foreach (XmlElement archive in doc.SelectNodes("archives/archive"))
            {
                archives.Add(new archiveitem(archive.GetAttribute("path"), 0, archive.GetAttribute("readonly") == "true",
                    archive.GetAttribute("color"), archive.GetAttribute("translatable") == "true"));
            }
            return true;
        }
    }
}
