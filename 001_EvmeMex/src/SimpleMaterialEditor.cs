/*
 * Edits an existing material in place. LoadMaterial loads it into the engine behind LWHANDLE,
 * shows its translated name and builds the controls in pnlControls from the material's template
 * XML. Save writes the current control values back into that XML, hands it to the engine, saves,
 * refreshes the thumbnail and, for session materials, notifies the render controller and
 * re-renders. Unload, called at the start of every load, asks to save when the engine reports
 * changes and disposes the generated controls. When loading fails the control shows an error label
 * in place of the editor.
 */
using System;
using System.Drawing;
using System.Xml;

namespace EvmeMex
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Xml;

    public partial class SimpleMaterialEditor : UserControl, PreferedWidthIFace
    {
        /// <summary>
        /// Falls back to 250 while the panel is narrower than 50, for example when it is hidden by
        /// an error or still empty.
        /// </summary>
        public int PreferedWidth
        {
            get
            {
                int width = pnlControls.Width;
                if (width < 50)
                    return 250;
                return width;
            }
        }

        public MaterialEditor m_parenteditor;
        bool bloaded = false;
        /// <summary>
        /// Template XML of the loaded material; Save rewrites it in place with the control values.
        /// </summary>
        string m_templateid;
        public materialitem m_material;
        public PanelThumbnails2 m_thumbpanel = null;

        public int LWHANDLE = 0;

        public SimpleMaterialEditor()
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

            // Stays hidden until a material loads successfully.
            this.Visible = false;
            // A material loaded while the studio is still hidden has its controls created (and
            // their values pushed) only when the editor is first shown, just before this Load.
            this.Load += (s, e) => ClearDirty();
        }

        /// <summary>
        /// Returns true when nothing was loaded, nothing was dirty, or the save succeeded;
        /// answering No, or a failed save, returns false. The dirty flag is cleared after the
        /// prompt either way.
        /// </summary>
        public bool Unload()
        {
            if (!bloaded)
                return true;

            bloaded = false;

            bool bresult = false;

            bool isdirty = LWHelper.MEGetDirty(LWHANDLE);

            if (isdirty == false)
            {
                bresult = true;
            }
            else
            {
                DialogResult result = MessageBox.Show(strings.SAVEMATERIAL, strings.SAVEMAT, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    bresult = Save();

                LWHelper.MESetDirty(LWHANDLE, false);

            }

            foreach (Control c in this.Controls)
            {
                if (c.Name == "pnlControls")
                {
                    // Iterates over a copy because disposing a control removes it from its
                    // parent's Controls.
                    foreach (Control c2 in new System.Collections.ArrayList(c.Controls))
                    {
                        KillThemAll(c2);
                    }
                }
            }
            
            return bresult;
        }
        void KillThemAll(Control c)
        {
            if (c.Controls.Count > 0)
            {
                foreach (Control c2 in new System.Collections.ArrayList(c.Controls))
                {
                    KillThemAll(c2);
                }
            }

            c.Dispose();
            GC.SuppressFinalize(c);

        }
        public string XmlTemplate
        {
            get { return m_templateid; }
        }
        /// <summary>
        /// Returns false with the error label shown when the material has no template or the engine
        /// cannot load it; the load goes ahead whatever Unload returned.
        /// </summary>
        public bool LoadMaterial(materialitem material)
        {
            
            Unload();

            lblError.Visible = false;

            m_material = material;

            if (material.Templateid.Length == 0)
            {
                ToggleError(strings.NOMATTEMP);
                return false;
            }

            m_templateid = material.Templateid;
            
            txtName.Text = StringCoder.ToUFT8(Translator.GetMaterial(material.GetFile(), material.GetFolderName(), material.GetName()));
            txtNameTooltip.Active = true;
            txtNameTooltip.SetToolTip(txtName, txtName.Text);

            string file;
            // Session materials are loaded with no file, only their path.
            if (material.IsSession())
                file = null;
            else
                file = material.GetFile();


            if (!LWHelper.MELoad(LWHANDLE, file, material.Path))
            {
                ToggleError(strings.MATFAILLOAD);
                return false;
            }

            ToggleError("");
            
            //load up the xml controls


            try
            {

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(m_templateid);

                XmlNode root = doc.SelectSingleNode("material");
                // A template without a "material" root returns false with bloaded still false.
                if (root == null)
                    return false;

                xmlcontrolpanel.FromXml(root.OuterXml, pnlControls, LWHANDLE, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error loading controls");
                return false;
            }

            // Materials from a read-only archive are shown but the whole control is disabled, so
            // they cannot be edited or saved from here.
            if (Globals.RenderController.Archives.IsReadonly(material.GetArchiveName()))
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;

            }

            this.Visible = true;

            // Clears any dirty state raised while the controls were built, so only later edits
            // make Unload prompt.
            LWHelper.MESetDirty(LWHANDLE, false);

            bloaded = true;

            return true;
        }
        public void ClearDirty()
        {
            LWHelper.MESetDirty(LWHANDLE, false);
        }
        /// <summary>
        /// An empty string hides the error and shows the name, panel and save button; any other
        /// text shows only the label, with autosizing turned off.
        /// </summary>
        private void ToggleError(string error)
        {
            bool bvis = error.Length > 0;
            if (bvis)
            {
                this.AutoSize = false;
                lblError.Text = error;
            }
            else
            {
                this.AutoSize = true;
            }

            lblError.Visible = bvis;
            btnSave.Visible = !bvis;
            txtName.Visible = !bvis;
            pnlControls.Visible = !bvis;
        }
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

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }
        /// <summary>
        /// The selections are merged into the template and sent to the engine before MESave, so the
        /// saved material carries them. Returns false, after resetting the wait cursor, when the
        /// engine save fails.
        /// </summary>
        public bool Save()
        {
            //get all the control xml
            xmlcontrolpanel.GetSelectionsXml(ref m_templateid,pnlControls);

            m_material.Templateid = m_templateid;
            LWHelper.MESetTemplate(LWHANDLE, m_templateid);

            Application.UseWaitCursor = true;
            if (!LWHelper.MESave(LWHANDLE))
            {
                Application.UseWaitCursor = false;
                MessageBox.Show(strings.ERRSAVEMAT);
                return false;
            }

            Image img = GetBackingImage2();
            m_material.thumbnail = img;
            //invalidate the curves if its a session
            if (m_material.IsSession())
            {
                // With both color and layer at -1 the model material is identified by name;
                // otherwise by color and layer with a null name.
                if (m_material.color == -1 && m_material.layer == -1)
                {
                    Globals.RenderController.ModelMaterialChanged(m_material.GetName(), m_material.CastShadow, -1, -1);
                }
                else
                {
                    Globals.RenderController.ModelMaterialChanged(null, m_material.CastShadow, m_material.color, m_material.layer);
                }


                m_parenteditor.CurrentRenderCtrl.RefreshRender(0,true);
            }

            
            if (m_thumbpanel != null)
            {
                m_thumbpanel.UpdateSingleItem(m_material);
            }

            System.Windows.Forms.Application.UseWaitCursor = false;
            return true;
        }

        private void btnDebug_Click(object sender, EventArgs e)
        {
            showtemplate form = new showtemplate();
            form.xml = m_templateid;
            form.Show();
        }

        /// <summary>
        /// Static, so one tooltip is shared by every instance of this editor.
        /// </summary>
        static ToolTip txtNameTooltip = new System.Windows.Forms.ToolTip();



    }
}
