/*
 * Builds thumbnail lists of default presets from the global defaults XML, grouped under keys made
 * by joining each category's XPath steps without slashes, so style/nonphotorealistic/cartoon
 * becomes stylenonphotorealisticcartoon. Load first loads the fallback image, then passes each
 * category's nodes to LoadItems, which reads the id, name and thumbnail file attributes and turns
 * each node into a DefaultsItem. LoadImage resolves file names against the cache working directory
 * and falls back to the shared default image whenever a file is missing or unreadable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Drawing;
using System.IO;

namespace EvmeMex
{

    /// <summary>
    /// Pairs a preset's id, display name and thumbnail with the XML node it was read from; the node
    /// can be read only inside the class.
    /// </summary>
    public class DefaultsItem
    {
        public DefaultsItem(string id, string name, Image thumb, XmlNode xml)
        {
            this.ID = id;
            this.Name = name;
            this.Thumbnail = thumb;
            this.XML = xml;
        }

        public Image Thumbnail { get; set; }
        public string Name { get; set; }
        public string ID { get; set; }
        private XmlNode XML { get; set; }
    }

    public class DefaultsLoader
    {
        /// <summary>
        /// Keyed by category; each list keeps the matching nodes in document order and may be
        /// empty.
        /// </summary>
        public Dictionary<string, List<DefaultsItem>> m_thumblist = new Dictionary<string, List<DefaultsItem>>();
        private Image defimg;

        public DefaultsLoader()
        {
        }

        /// <summary>
        /// Must run before the lists are used, and it always returns true. If default.png cannot be
        /// read on the first load, defimg stays null, because LoadImage falls back to the current
        /// defimg, which is still unset.
        /// </summary>
        public bool Load()
        {
            // Loaded before any category so that LoadItems can hand out the fallback image.
            defimg = LoadImage("default.png");
            XmlNode root = Globals.DefaultXML.GetRoot();

            // Clearing is required because Dictionary.Add throws on an existing key, which a
            // second Load would otherwise hit.
            m_thumblist.Clear();
            m_thumblist.Add("backgroundcolour", LoadItems(root.SelectNodes("background/colour")));
            m_thumblist.Add("backgroundhorizon", LoadItems(root.SelectNodes("background/horizon")));
            m_thumblist.Add("backgroundimage", LoadItems(root.SelectNodes("background/image")));
            m_thumblist.Add("backgroundhdri", LoadItems(root.SelectNodes("background/hdri")));
            m_thumblist.Add("foregroundfog", LoadItems(root.SelectNodes("foreground/fog")));
            m_thumblist.Add("foregroundfogground", LoadItems(root.SelectNodes("foreground/fogground")));
            m_thumblist.Add("foregroundfoglight", LoadItems(root.SelectNodes("foreground/foglight")));
            m_thumblist.Add("foregroundimage", LoadItems(root.SelectNodes("foreground/image")));
            m_thumblist.Add("lightsinteriors", LoadItems(root.SelectNodes("light/interiors")));
            m_thumblist.Add("lightsobjects", LoadItems(root.SelectNodes("light/objects")));
            m_thumblist.Add("lightsexteriors", LoadItems(root.SelectNodes("light/exteriors")));
            m_thumblist.Add("lightsvarious", LoadItems(root.SelectNodes("light/various")));
            m_thumblist.Add("stylenonphotorealisticcartoon", LoadItems(root.SelectNodes("style/nonphotorealistic/cartoon")));
            m_thumblist.Add("stylenonphotorealisticwatercolor", LoadItems(root.SelectNodes("style/nonphotorealistic/watercolor")));
            m_thumblist.Add("stylenonphotorealisticcontour", LoadItems(root.SelectNodes("style/nonphotorealistic/contour")));
            m_thumblist.Add("stylenonphotorealistichanddrawn", LoadItems(root.SelectNodes("style/nonphotorealistic/handdrawn")));
            
            m_thumblist.Add("stylenonphotorealistichatch", LoadItems(root.SelectNodes("style/nonphotorealistic/hatch")));
            m_thumblist.Add("stylenonphotorealisticinkprint", LoadItems(root.SelectNodes("style/nonphotorealistic/inkprint")));
            m_thumblist.Add("stylenonphotorealisticlinesfillandcolour", LoadItems(root.SelectNodes("style/nonphotorealistic/linesfillandcolour")));
            m_thumblist.Add("stylenonphotorealisticlinesandshadows", LoadItems(root.SelectNodes("style/nonphotorealistic/linesandshadows")));
            m_thumblist.Add("stylenonphotorealisticmosaic", LoadItems(root.SelectNodes("style/nonphotorealistic/mosaic")));
            m_thumblist.Add("stylenonphotorealisticoilpainting", LoadItems(root.SelectNodes("style/nonphotorealistic/oilpainting")));
            m_thumblist.Add("stylenonphotorealisticroughpencil", LoadItems(root.SelectNodes("style/nonphotorealistic/roughpencil")));
            m_thumblist.Add("stylenonphotorealisticsoftpencil", LoadItems(root.SelectNodes("style/nonphotorealistic/softpencil")));
            m_thumblist.Add("stylenonphotorealisticstipple", LoadItems(root.SelectNodes("style/nonphotorealistic/stipple")));
            m_thumblist.Add("stylenonphotorealistichiddenlines", LoadItems(root.SelectNodes("style/nonphotorealistic/hiddenlines")));

            m_thumblist.Add("stylephotorealistic", LoadItems(root.SelectNodes("style/photorealistic")));

            return true;
        }

        /// <summary>
        /// Missing attributes fall back to id "0" and name "no name". With Globals.LOADTHUMBNAILS
        /// off, every item shares the one defimg instance instead of reading its own file.
        /// </summary>
        private List<DefaultsItem> LoadItems(XmlNodeList nodes)
        {
            List<DefaultsItem> items = new List<DefaultsItem>(nodes.Count);
            foreach (XmlNode node in nodes)
            {
                XMLAttributes attributes = new XMLAttributes(node);
                if (Globals.LOADTHUMBNAILS)
                {
                    items.Add(new DefaultsItem(
                                attributes.GetString("id", "0"),
                                attributes.GetString("name", "no name"),
                                LoadImage(attributes.GetString("thumbfile", null)),
                                node)
                                );
                }
                else
                {
                    items.Add(new DefaultsItem(
                                attributes.GetString("id", "0"),
                                attributes.GetString("name", "no name"),
                                defimg,
                                node)
                                );
                }
            }
            return items;
        }

        /// <summary>
        /// A null file name, such as from a node without thumbfile, returns the default image at
        /// once.
        /// </summary>
        private Image LoadImage(string file)
        {
            if (file == null)
                return defimg;

            Image img = defimg;
            try
            {
                // Plain concatenation inserts no separator, so the working directory must already
                // end with one: "cache\" plus "a.png" gives "cache\a.png".
                string f = string.Format("{0}{1}", Globals.TCACHE.workingDirectory, file);
                FileStream fs = new FileStream(f, FileMode.Open, FileAccess.Read);
                // Any failure to open or decode the file leaves img as defimg and is swallowed. The
                // copy keeps the image usable once the stream is closed.
                using (Image decoded = Image.FromStream(fs)) img = new Bitmap(decoded);
                fs.Close();
            }
            catch (Exception) { }

            return img;
        }
    }
}
