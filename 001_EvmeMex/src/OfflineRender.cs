/*
 * Runs a single render through the native LW renderer while showing its progress, then saves the
 * finished image. A caller first calls one Initialise overload to build an XMLRender from the
 * settings node, then PrepareRender to load the scene, style, materials, frame size and progress
 * callback; showing the form starts the render. The native callback passes percentages to
 * renderProgress1, and its RenderComplete event triggers SaveRenderedImage and closes the form.
 * Closing interrupts the renderer, and once the form is closed Uninitialise releases the XMLRender
 * held in render.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;

namespace EvmeMex
{
    public partial class OfflineRender : Form
    {
        /// <summary>
        /// Renderer wrapper used by every handler through render.LW; it is null before Initialise
        /// and after Uninitialise.
        /// </summary>
        public XMLRender render;
        /// <summary>
        /// Settings node kept from Initialise; PrepareRender queries it for style elements and
        /// SaveRenderedImage reads its file element.
        /// </summary>
        XmlNode m_settings;
        /// <summary>
        /// Destination base name without extension; SaveRenderedImage appends the saved format's
        /// extension when copying to it.
        /// </summary>
        String save_filename;
        /// <summary>
        /// Base name the native save writes to; SaveRenderedImage copies from here to
        /// save_filename.
        /// </summary>
        String tmp_save_filename;
        /// <summary>
        /// Render type passed to SVRefresh when the form is shown; full render stays in effect
        /// unless PrepareRender selects preview.
        /// </summary>
        int rendertype=(int)SVRenderType.SV_RENDER_FULLRENDER;

        /// <summary>
        /// Constructor for the OfflineRender class.
        /// </summary>
        public OfflineRender()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Target of the native progress callback; each reported percentage goes straight to
        /// renderProgress1.
        /// </summary>
        public void RenderCompleteCallback1(double percent)
        {
            renderProgress1.CurrentPercent = percent;
        }

        /// <summary>
        /// Held in a field so the delegate stays reachable for the garbage collector while the
        /// native renderer holds the function pointer made from it.
        /// </summary>
        LWHelper.SVRenderCallback renderCB;

        /// <summary>
        /// Initialises a new instance of the classes private variables and renderer object using the XML document's settings.
        /// </summary>
        /// <param name="settings">A Reference to the XML document's XmlNode which contains the render settings.</param>
        /// <returns>True if the initialisation was successfull.</returns>
        public bool Initialise(XmlNode settings)
        {
            m_settings = settings;

            // Releases any renderer left by an earlier Initialise before a new one replaces it.
            this.Uninitialise();

            render = new XMLRender();
            if (!render.Initialise(m_settings, System.IntPtr.Zero))
                return false;

            return true;
        }

        /// <summary>
        /// Same steps as the other overload, but passes the output path, name and extension to
        /// XMLRender.Initialise.
        /// </summary>
        public bool Initialise(XmlNode settings, String filepath, String filename, String fileext)
        {
            m_settings = settings;

            this.Uninitialise();

            render = new XMLRender();
            if (!render.Initialise(m_settings, filepath, filename, fileext))
                return false;
            return true;
        }

        /// <summary>
        /// Loads the render settings
        /// </summary>
        /// <returns>True if the load was successfull.</returns>
        public bool PrepareRender(String tmp_save_filename, String save_filename, int rendermode, int materialmode, Size imagres)
        {
            this.tmp_save_filename = tmp_save_filename;
            this.save_filename = save_filename;
            
            // Loads the XML Document's scene settings
            Boolean loadPreview = (rendermode == (int)Globals.EvmeMex_RenderModes.Preview ? true : false);
            // Preview mode asks Load for preview settings; a failed load stops before any style,
            // material or frame setup.
            Boolean success = render.Load(loadPreview);
            if (!success) return false;
            render.LoadFG();

            // Material overrides apply only when the settings contain a style element whose lwtype
            // attribute is 0.
            Boolean doMaterialOverrides = (m_settings.SelectSingleNode("style[@lwtype='0']") != null);


            // Loads the Rendering Style Preview or Production
            // This has to be done after the settings are loaded or LW will complain!
            switch (rendermode)
            {
                case (int)Globals.EvmeMex_RenderModes.Preview:
                    // Load custom style preview
                    if (LWHelper.SVSetAutoRenderStyle(render.LW, (Int32)SVCustomizeProductionStyle.SV_CUSTOMIZE_PRODUCTION_STYLE_NONE) == false) 
                        return false;
                    // Preview uses no customised production style and a preview refresh.
                    this.rendertype = (int)SVRenderType.SV_RENDER_PREVIEW;
                    break;
                case (int)Globals.EvmeMex_RenderModes.Production:
                    // Load custom style production
                    if (!render.LoadStyle(true)) return false;
                    this.rendertype = (int)SVRenderType.SV_RENDER_FULLRENDER;
                    break;
                default:
                    // Any mode other than Preview or Production fails the preparation and leaves
                    // rendertype unchanged.
                    return false;
            }
            if (doMaterialOverrides)
            {
                //Load Material Mode
                switch (materialmode)
                {
                    // materialmode is matched against background mode values and mapped to the
                    // matching AXMaterialMode; an unknown value fails.
                    case (int)Globals.EvmeMex_BackgroundModes.PropertyGrid:
                        success = Globals.RenderController.ApplyMaterials((Int32)AXMaterialMode.AX_PROPERTY_GRID);
                        break;
                    case (int)Globals.EvmeMex_BackgroundModes.Scene:
                        success = Globals.RenderController.ApplyMaterials((Int32)AXMaterialMode.AX_SCENE);
                        break;
                    case (int)Globals.EvmeMex_BackgroundModes.Preview:
                        success = Globals.RenderController.ApplyMaterials((Int32)AXMaterialMode.AX_PREVIEW);
                        break;
                    default:
                        return false;
                }
                if (!success) return false;
            }

            // Sets the output frame to the requested image size.
            success = render.LoadFrame(imagres);
            if (!success) return false;
            
            // The callback is registered last, after all loading has succeeded, and the delegate
            // is stored in renderCB before its pointer is passed as a 64-bit integer.
            renderCB = new LWHelper.SVRenderCallback(RenderCompleteCallback1);
            success = LWHelper.SVSetRenderCallback(render.LW, Marshal.GetFunctionPointerForDelegate(renderCB).ToInt64());
            if (!success) return false;

            return true;
        }

        /// <summary>
        /// Saves the rendered image
        /// </summary>
        /// <returns>True if the save was successfull.</returns>
        public bool SaveRenderedImage()
        {
            // Blocks until the native render finishes, so the backing image is complete before it
            // is saved.
            LWHelper.LWWaitForRender();

            
            // Format flags and type values come from the file child of the settings node; missing
            // attributes default to false and 0.
            XmlNode saveOutput = m_settings.SelectSingleNode("file");
            XMLAttributes attrs = new XMLAttributes(saveOutput);
            String extstring = "";
            Boolean savesuccess;

            // jpeg
            if (attrs.GetBoolean("jpg", false))
            {
                // Each flagged format is written to tmp_save_filename in turn, and a failed write
                // returns false at once.
                savesuccess =LWHelper.SVSaveBackingImage(render.LW, (Int32)SVSaveImageType.SV_SAVE_JPEG, 0, tmp_save_filename);
                if (!savesuccess) return false;
                extstring = "jpg";
            }

            //tiff
            if (attrs.GetBoolean("tiff", false))
            {
                savesuccess = LWHelper.SVSaveBackingImage(render.LW, (Int32)SVSaveImageType.SV_SAVE_TIFF, (Int32)attrs.GetDecimal("tifftype", 0), tmp_save_filename);
                if (!savesuccess) return false;
                extstring = "tif";
            }

            //tga 
            if (attrs.GetBoolean("tga", false))
            {
                savesuccess = LWHelper.SVSaveBackingImage(render.LW, (Int32)SVSaveImageType.SV_SAVE_TARGA, (Int32)attrs.GetDecimal("tgatype", 0), tmp_save_filename);
                if (!savesuccess) return false;
                extstring = "tga";
            }

            //bmp
            if (attrs.GetBoolean("bmp", false))
            {
                savesuccess = LWHelper.SVSaveBackingImage(render.LW, (Int32)SVSaveImageType.SV_SAVE_BMP, 0, tmp_save_filename);
                if (!savesuccess) return false;
                extstring = "bmp";
            }

            // png
            if (attrs.GetBoolean("png", false))
            {
                savesuccess = LWHelper.SVSaveBackingImage(render.LW, (Int32)SVSaveImageType.SV_SAVE_PNG, 0, tmp_save_filename);
                if (!savesuccess) return false;
                extstring = "png";
            }

            // With no format flagged nothing was written, so there is nothing to copy.
            if (extstring == "") return false;
            // Only the last flagged format in the order jpg, tiff, tga, bmp, png is copied. With
            // jpg and png both true, both files are written but only the png is copied, and it
            // overwrites any existing destination file.
            File.Copy(tmp_save_filename + "." + extstring, save_filename + "." + extstring, true);

            return true;
        }

        /// <summary>
        /// Uninitialises the object, deleting references to the renderer object.
        /// </summary>
        public void Uninitialise()
        {
            if (this.render != null)
            {
                // Setting render to null after releasing it makes a second call do nothing.
                this.render.Uninitialise();
                this.render = null;
            }
        }

        void OfflineRender_Shown(object sender, EventArgs e)
        {
            // Saves the session to a file named from SESSION_NAME, then starts rendering with the
            // type chosen by PrepareRender.
            LWHelper.SVSaveSessionLGA(render.LW, Globals.SESSION_NAME + "_FILE.lga");           

            LWHelper.SVRefresh(render.LW, rendertype);
        }

        private void renderProgress1_RenderComplete(object sender, EventArgs e)
        {
            // SaveRenderedImage first waits for the render to finish; the message reports whether
            // the save succeeded.
            MessageBox.Show(SaveRenderedImage() ? "Render Complete" : "The rendered image could not be saved.");
            this.Close();
        }        

        private void OfflineRender_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a render that is still running when the window closes.
            LWHelper.SVInterrupt(render.LW);
            // Unhooking this handler before calling Close stops it from running again during that
            // Close.
            this.FormClosing -= OfflineRender_FormClosing;
            Close();
        }

        private void OfflineRender_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing has interrupted the render, so the renderer is released last.
            Uninitialise();
        }

        private void renderProgress1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Only Yes stops the render and closes the form; No and Cancel leave the render
                // running.
                DialogResult result = MessageBox.Show(strings.STOPRENDER, strings.FULLPREVIEW, MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Yes:
                        LWHelper.SVInterrupt(render.LW);
                        this.Close();
                        break;
                }
            }
        }
    }
}
