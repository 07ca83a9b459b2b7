/*
 * Hosts a material editing panel over a native session opened through LWHelper. Initialise opens
 * the session on a geometry file, gives its handle to both child editors and registers a render
 * callback that refreshes the preview picture. EditMaterial shows an existing material in the
 * simple editor, NewMaterial shows the new-material editor, and CloseEditors hides both, but stops
 * if either refuses to unload. Initialise must succeed before editing so the child editors hold a
 * usable handle; Uninitialise closes the editors and the session and resets the handle to zero.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EvmeMex
{
    public class MaterialEditor : UserControl, PreferedWidthIFace
    {
        ControlScroller scroller;
        /// <summary>
        /// Kept in a field so the delegate stays alive while native code holds the function pointer
        /// made from it in Initialise.
        /// </summary>
        LWHelper.MERenderCallback renderCB;

        /// <summary>
        /// Zero means no session is open; Uninitialise and Initialise test for it.
        /// </summary>
        int LWHANDLE;
        public int GetMEditorHandle { get { return LWHANDLE; } }

        public SimpleMaterialEditor m_editor;
        NewMaterialEditor m_neweditor;

        public PanelThumbnails2 m_thumbpanel;
        public PictureBox boxPreview;
        private System.ComponentModel.IContainer components;

        public RenderWindow CurrentRenderCtrl { get; set; }

        public void RenderCompleteCallback(double percent)
        {
            // Only a report of exactly 101 replaces the preview; any other value is ignored.
            if (percent == 101)
            {
                Image picture = GetBackingImage2();
                if (picture != null) boxPreview.Image = picture;
            }
        }

        public void Uninitialise()
        {
            CloseEditors();
            if (LWHANDLE == 0) return;
            LWHelper.MEClose(LWHANDLE);
            LWHANDLE = 0;
        }

        /// <summary>Saves the material open in the editor; with none open (the editors closed) nothing is saved.</summary>
        public bool Save()
        {
            return m_editor.Visible && m_editor.Save();
        }

        public bool Initialise()
        {
            // Closes any earlier session first, so calling Initialise twice does not leave a
            // handle open.
            Uninitialise();
            LWHANDLE = LWHelper.MEOpen(Globals.LGA_DIR + "geometry.lga", boxPreview.Handle);
            if (LWHANDLE == 0)
                return false;
            m_editor.LWHANDLE = LWHANDLE;
            m_neweditor.LWHANDLE = LWHANDLE;

            renderCB = new LWHelper.MERenderCallback(RenderCompleteCallback);
            // Passes the delegate's native function pointer as a 64-bit integer.
            LWHelper.MESetRenderCallback(LWHANDLE, Marshal.GetFunctionPointerForDelegate(renderCB).ToInt64());

            return true;
        }
        private System.Drawing.Image GetBackingImage2()
        {
            IntPtr hImage;
            Image ret = null;
            if (LWHelper.MEGetBackingImage2(LWHANDLE, out hImage))
            {
                // FromHbitmap copies the GDI bitmap, so the native handle can be deleted straight
                // after and the returned Image stays valid.
                ret = System.Drawing.Image.FromHbitmap(hImage);
                LWHelper.DeleteObject(hImage);
                return ret;
            }
            return null;
        }

        public MaterialEditor()
        {
            InitializeComponent();
            LWHANDLE = 0;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            scroller = new ControlScroller(this, true);
        }

        public int PreferedWidth
        {

            get
            {
                // The width follows whichever child editor is showing, or falls back to 250 when
                // neither is.
                if (m_editor != null && m_editor.Visible) return m_editor.PreferedWidth;
                if (m_neweditor != null && m_neweditor.Visible) return m_neweditor.PreferedWidth;
                return 250;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.boxPreview = new System.Windows.Forms.PictureBox();
            this.m_editor = new EvmeMex.SimpleMaterialEditor();
            this.m_editor.m_parenteditor = this;
            this.m_neweditor = new EvmeMex.NewMaterialEditor();
            this.m_neweditor.m_parenteditor = this;
            ((System.ComponentModel.ISupportInitialize)(this.boxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // boxPreview
            // 
            this.boxPreview.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.boxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boxPreview.InitialImage = null;
            this.boxPreview.Location = new System.Drawing.Point(0, 3);
            this.boxPreview.Name = "boxPreview";
            this.boxPreview.Size = new System.Drawing.Size(128, 128);
            this.boxPreview.TabIndex = 11;
            this.boxPreview.TabStop = false;
            this.boxPreview.Visible = false;
            // 
            // m_editor
            // 
            this.m_editor.AutoSize = true;
            this.m_editor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_editor.Location = new System.Drawing.Point(3, 137);
            this.m_editor.Name = "m_editor";
            this.m_editor.Size = new System.Drawing.Size(148, 55);
            this.m_editor.TabIndex = 0;
            this.m_editor.Visible = false;
            // 
            // m_neweditor
            // 
            this.m_neweditor.AutoSize = true;
            this.m_neweditor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_neweditor.Location = new System.Drawing.Point(0, 137);
            this.m_neweditor.Name = "m_neweditor";
            this.m_neweditor.Padding = new System.Windows.Forms.Padding(3);
            this.m_neweditor.Size = new System.Drawing.Size(195, 115);
            this.m_neweditor.TabIndex = 1;
            this.m_neweditor.Visible = false;
            // 
            // MaterialEditor
            // 
            this.Controls.Add(this.boxPreview);
            this.Controls.Add(this.m_editor);
            this.Controls.Add(this.m_neweditor);
            this.Name = "MaterialEditor";
            this.Size = new System.Drawing.Size(198, 261);
            ((System.ComponentModel.ISupportInitialize)(this.boxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public void EditMaterial(materialitem material)
        {
            CloseEditors();
            if (material == null) return;
            m_editor.m_thumbpanel = m_thumbpanel;
            // A missing thumbnail is generated first; if that fails, the method returns with the
            // editors closed and nothing shown.
            if (material.thumbnail == null && !material.GenerateThumbnail3(true)) return;
            boxPreview.Image = material.thumbnail;
            // The translated material, not the one passed in, is what the simple editor loads.
            material = MaterialTemplateUpdater.Translate(material);
            m_editor.LoadMaterial(material);
            boxPreview.Visible = true;
            m_neweditor.Visible = false;
            m_editor.Visible = true;
        }

        void ToggleEnableAll(Control root, bool toggle)
        {
            foreach (Control c in root.Controls)
            {
                // Only leaf controls are enabled or disabled; containers are recursed into but
                // keep their own state.
                if (c.Controls.Count == 0)
                    c.Enabled = toggle;
                else
                    ToggleEnableAll(c, toggle);
            }
        }

        public bool NewMaterial(materialitem material, collectionitem collection)
        {
            // Re-enables every leaf control in both editors before one is shown again.
            ToggleEnableAll(m_editor, true);
            ToggleEnableAll(m_neweditor, true);     

            CloseEditors();
            m_neweditor.m_thumbnails = m_thumbpanel;
            m_neweditor.m_collection = collection;
            boxPreview.Visible = true;
            m_editor.Visible = false;
            m_neweditor.Visible = true;

            m_neweditor.LoadEditor(material, boxPreview);
            return true;
        }
        public void NewMaterial()
        {
            // Opens the new editor's material in the simple editor and saves it; if EditMaterial
            // returned early, Save finds the editor hidden and returns false.
            EditMaterial(m_neweditor.m_newmaterial);
            Save();
        }

        public bool CloseEditors()
        {
            // The new editor is unloaded first; if either refuses, visibility is left as it was
            // and false is returned.
            if (!m_neweditor.Unload()) return false;
            if (!m_editor.Unload()) return false;
            boxPreview.Visible = false;
            m_neweditor.Visible = false;
            m_editor.Visible = false;

            return true;
        }
    }
}
