/*
 * Builds a new material from a template. LoadEditor reads the template list, fills the category
 * and template combo boxes, loads the first template into the engine behind LWHANDLE and proposes
 * a free name for the material passed in. Picking another category or template reloads the engine
 * and rebuilds the generated controls in pnlControls from that template's XML. SaveNewMaterial
 * merges the control selections into the template XML, clones the material under the typed name,
 * stores its thumbnail and adds it to the collection and the thumbnail panel, then unloads and
 * notifies the parent editor. Unload asks to save unsaved work, closes the lookup handle and
 * disposes the generated controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace EvmeMex
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    public partial class NewMaterialEditor : UserControl, PreferedWidthIFace
    {


        /// <summary>
        /// Reports the width of the generated control panel; the panel grows and shrinks with its
        /// content, so the value follows the loaded template.
        /// </summary>
        public int PreferedWidth
        {
            get
            {
                return pnlControls.Width;
            }
        }

        #region templateitem class
        /// <summary>
        /// Pairs a template's display name and XML with a material built from it; ToString returns
        /// the name, which is what the combo box shows.
        /// </summary>
        public class templateitem
        {
            string n;
            string x;
            materialitem m;

            public templateitem(string name, string xml, materialitem material)
            {
                n = name;
                x = xml;
                m = material;
            }

            public string Xml
            {
                get { return x; }
            }

            public override string ToString()
            {
                return n;
            }

            public materialitem Material
            {
                get { return m; }
            }


        }

        #endregion
        
        /// <summary>
        /// Starts true so Unload does not prompt before anything is loaded; LoadEditor clears it
        /// and SaveNewMaterial sets it again.
        /// </summary>
        bool m_bsaved = true;
        public PanelThumbnails2 m_thumbnails = null;
        public MaterialEditor m_parenteditor = null;
        public collectionitem m_collection;
        /// <summary>
        /// Set once a template has been loaded; Unload does nothing while it is false.
        /// </summary>
        bool bloaded = false;
        public materialitem m_newmaterial;
        /// <summary>
        /// Material lookup handle, opened lazily by suggestaname and closed in Unload; 0 means not
        /// open.
        /// </summary>
        int m_findhandle = 0;

        /// <summary>
        /// Engine handle passed to every LWHelper call here; it stays 0 until assigned from outside
        /// this class.
        /// </summary>
        public int LWHANDLE = 0;

        XMLMaterialList m_MaterialList = new XMLMaterialList();

        
        /// <summary>
        /// Switches the panel and the control itself to grow-and-shrink autosizing with no
        /// scrolling, border or spacing, and replaces the designer colour, so PreferedWidth tracks
        /// the generated controls.
        /// </summary>
        public NewMaterialEditor()
        {
            InitializeComponent();
            
            pnlControls.AutoScroll = false;
            pnlControls.AutoSize = true;
            pnlControls.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlControls.BorderStyle = BorderStyle.None;
            pnlControls.BackColor = SystemColors.Control;
            pnlControls.Margin = new Padding(0);
            pnlControls.Padding = new Padding(0);

            this.AutoScroll = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_findhandle = 0;
        }
        /// <summary>
        /// Always returns true. The save prompt runs while the generated controls still exist,
        /// because SaveNewMaterial reads their selections; only afterwards are they disposed.
        /// </summary>
        public bool Unload()
        {
            if (!bloaded)
                return true;

            // Cleared first so the Unload call at the end of SaveNewMaterial returns at once
            // instead of running this method again.
            bloaded = false;

            if (!m_bsaved)
            {
                DialogResult result = MessageBox.Show(strings.SAVEMATERIAL, strings.SAVEMATERIALTITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    SaveNewMaterial();
                // Marked saved whichever answer was given, so the prompt appears only once per
                // load.
                m_bsaved = true;

            }

            if (m_findhandle != 0)
            {
                LWHelper.LAClose(m_findhandle);
                m_findhandle = 0;
            }

            LWHelper.MESetDirty(LWHANDLE, false);

            //properly dispose of the dump right
            foreach (Control c in this.Controls)
            {
                if (c.Name == "pnlControls")
                {
                    // Iterates over a copy because disposing a control removes it from its
                    // parent's Controls, which would change the collection during the loop.
                    foreach (Control c2 in new System.Collections.ArrayList(c.Controls))
                    {
                        KillThemAll(c2);
                    }
                }
            }
            
            return true;
        }
        /// <summary>
        /// Disposes depth first, children before their parent, copying each child list for the same
        /// reason as in Unload.
        /// </summary>
        void KillThemAll(Control c)
        {
            if (c.Controls.Count > 0)
            {
                foreach(Control c2 in new System.Collections.ArrayList(c.Controls))
                {
                    KillThemAll(c2);
                }
            }

            c.Dispose();
            GC.SuppressFinalize(c);

        }

        /// <summary>
        /// Returns newpath when no material has it, otherwise the first free "newpath N" with N
        /// counting up from 1, e.g. "Wood" is taken, so "Wood 1", then "Wood 2"; returns null if
        /// the lookup cannot be opened or the counter reaches 9999.
        /// </summary>
        private string suggestaname(string newpath)
        {

            char[] delim = { '/' };
            string[] dirs = newpath.Split(delim);

            // Opens the lookup on the third '/'-separated segment: for a path like "//a/b/c" the
            // split gives "", "", "a", ..., so dirs[2] is "a". A path with fewer segments throws
            // here.
            if (m_findhandle == 0)
            {
                m_findhandle = LWHelper.LAOpen(dirs[2]);
            }

            if (m_findhandle == 0)
                return null;

            IntPtr matptr = IntPtr.Zero;

            int i = 1;
            string path = newpath;
            while (LWHelper.LAFindMaterial(m_findhandle, path, out matptr))
            {
                path = newpath + " " + i.ToString();
                if (++i == 9999)
                    return null;
            }


            return path;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveNewMaterial();
        }
        /// <summary>
        /// Returns the engine's current preview as a managed image, or null when none is available;
        /// FromHbitmap copies the bitmap, so the GDI handle can be deleted right away.
        /// </summary>
        private System.Drawing.Image GetBackingImage2()
        {
            IntPtr hbitmap;
            Image img = null;

            if (LWHelper.MEGetBackingImage2(LWHANDLE, out hbitmap))
            {
                img = Image.FromHbitmap(hbitmap);

                LWHelper.DeleteObject(hbitmap);

                return img;
            }

            return null;
        }

        /// <summary>
        /// Returns false and leaves the editor loaded when the name is blank, already used, or the
        /// clone fails; on success the editor is unloaded and the parent editor is told about the
        /// new material.
        /// </summary>
        bool SaveNewMaterial()
        {
            if (tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show(strings.ENTMAT, strings.SAVEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbName.Focus();
                return false;
            }

            m_newmaterial.SetName(StringCoder.ToBase64(tbName.Text.Trim()));

            ////check for existence of material
            IntPtr matptr = IntPtr.Zero;
            // Rejects the name when the lookup opened by suggestaname already holds a material at
            // this path.
            if (LWHelper.LAFindMaterial(m_findhandle, m_newmaterial.Path, out matptr))
            {
                MessageBox.Show(strings.MATEXIST, strings.SAVEMAT, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbName.Focus();
                return false;
            }

            //pass over the template xml that has been modified

            templateitem template = (templateitem)cbMaterials.SelectedItem;

            // Starts from the selected template's original XML; GetSelectionsXml writes the
            // current control values into this copy, which becomes the new material's Templateid.
            string xmltemplate = template.Xml;
            
            //get all the control xml
            xmlcontrolpanel.GetSelectionsXml(ref xmltemplate,pnlControls);

            m_newmaterial.Templateid = xmltemplate;

            if (!LWHelper.MEClone(LWHANDLE, m_newmaterial.GetFile(),m_newmaterial.GetFolderPath(), m_newmaterial.GetName(),m_newmaterial.Templateid))
            {
                MessageBox.Show(strings.ERRSAVE, strings.SAVEMAT, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }


            // When no preview is available the null image is still stored on the material and
            // written to the cache.
            Image img = GetBackingImage2();

            m_newmaterial.thumbnail = img;

            //update the cache
            Globals.TCACHE.WriteImage(m_newmaterial.GetFileAndFolder(), m_newmaterial.thumbnail);

            //add to this thumnbails
            if (m_thumbnails != null)
            {
                // Inserted at position 0 so the new material appears first in the panel.
                m_thumbnails.InsertItem(0, m_newmaterial,null);
            }

            //add material to the current list.
            m_collection.materials.Add(m_newmaterial);
          

            // Set before Unload so it skips the save prompt; otherwise the user would be asked to
            // save what was just saved.
            m_bsaved = true;

            Unload();
            
            m_parenteditor.NewMaterial();

            return true;
        }

        /// <summary>
        /// Loads the template's material into the engine, then rebuilds pnlControls from its XML;
        /// returns false after a message on either failure, leaving bloaded as it was.
        /// </summary>
        bool LoadMaterial(templateitem template)
        {
           
            if (!LWHelper.MELoad(LWHANDLE, template.Material.GetFile(), template.Material.Path))
            {
                MessageBox.Show(strings.FAILTOLOAD + template.Material.Path, strings.NEWMAT, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            try
            {

                xmlcontrolpanel.FromXml(template.Xml, pnlControls, LWHANDLE, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error loading controls");
                return false;
            }

            bloaded = true;

            LWHelper.MERefresh(LWHANDLE, 2);   //refresh

            return true;
        }
        /// <summary>
        /// Set while combo boxes are filled or selected in code so their change handlers do not
        /// load templates in the middle of a rebuild.
        /// </summary>
        bool bIgnoreEvents = false;
        /// <summary>
        /// Refills the template list for the chosen category; FillMaterials selects the first entry
        /// with events suppressed, so the template handler is called directly to load it.
        /// </summary>
        private void cbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bIgnoreEvents) return;

            //get the new category
            string cat = cbCategory.SelectedItem.ToString();

            //fill the list
            FillMaterials(cat);

            //select the new material
            cbMaterials_SelectedIndexChanged_1(null,null);
        }

        private void cbMaterials_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (bIgnoreEvents) return;

            //load the material
            templateitem template = (templateitem)cbMaterials.SelectedItem;

            LoadMaterial(template);

        }

        /// <summary>
        /// Unload runs first so a previous load is closed out. Events are suppressed while the
        /// categories are added and the first one selected; that category's templates are then
        /// filled and loaded explicitly. Returns false if the list cannot be read or is empty, a
        /// template fails to load, or no free name is found.
        /// </summary>
        public bool LoadEditor(materialitem newmaterial, PictureBox boxPreview)
        {
            // May be called multiple times.
            Unload();
            
            //load the materials from the xml file

            if (!m_MaterialList.LoadMaterials())
                return false;





            if (m_MaterialList.Materials.Count == 0)
            {
                MessageBox.Show(strings.NOMATCAT);
                return false;
            }

            bIgnoreEvents = true;
            //set up the category box list
            cbCategory.Items.Clear();
            foreach (string key in m_MaterialList.Materials.Keys)
            {
                cbCategory.Items.Add(key);
            }

            //select the first one
            cbCategory.SelectedIndex = 0;


            bIgnoreEvents = false;

            if (!FillMaterials(cbCategory.Items[0].ToString()))
                return false;
            
            //get the default
            templateitem template = (templateitem)cbMaterials.SelectedItem;
            
            //load the material
            if (!LoadMaterial(template))
                return false;


            // The name suggested from the incoming material's Path replaces that Path, and the
            // text box then shows its translated display name.
            m_newmaterial = newmaterial;

            //suggest a name for the default
            string matname = suggestaname(m_newmaterial.Path);
            if (matname == null)
                return false;

            m_newmaterial.Path = matname;
            
            tbName.Text = StringCoder.ToUFT8(Translator.GetMaterial(m_newmaterial.GetFile(), StringCoder.ToUFT8(m_newmaterial.GetFolderName()), StringCoder.ToUFT8(m_newmaterial.GetName())));

            // Marks the fresh material unsaved so Unload will offer to save it.
            m_bsaved = false;

            bloaded = true;

            return true;
            
        }

        /// <summary>
        /// Returns false without touching the list when the category has no templates. Each entry
        /// is parsed as XML with a "material" root carrying a "name" attribute and an "lwcfg" child
        /// carrying "file" and "path"; a missing node or attribute raises an exception here.
        /// </summary>
        bool FillMaterials(string category)
        {

            if (m_MaterialList.Materials[category].Count == 0)
                return false;

            bIgnoreEvents = true;

            cbMaterials.Items.Clear();

            templateitem temp1;

            foreach (string xml in m_MaterialList.Materials[category])
            {
                //load up the xml to make a fake material
                XmlDocument xmlTemp = new XmlDocument();

                xmlTemp.LoadXml(xml);

                XmlNode root = xmlTemp.SelectSingleNode("material");

                string name = root.Attributes["name"].Value;

                XmlNode lwcfgnode = root.SelectSingleNode("lwcfg");

                string lwcfg = lwcfgnode.Attributes["file"].Value;
                string lwcfgpath = lwcfgnode.Attributes["path"].Value;
                // Builds the material path by plain concatenation, e.g. file "x" and path "/y"
                // give "//" + LWA_DIR + "x/y".
                string path = "//" + Globals.LWA_DIR + lwcfg + lwcfgpath;


                //intialized temporary material
                temp1 = new templateitem(name, xml, new materialitem(0, path, xml));
                

                //add it to the combo box
                cbMaterials.Items.Add(temp1);
            }
            //select the first item off of this category
            cbMaterials.SelectedIndex = 0;

            bIgnoreEvents = false;

            return true;
        }

        private void tbName_Validating(object sender, CancelEventArgs e)
        {
            Validations.validateMaterialName(tbName.Text);
        }


    }
}
