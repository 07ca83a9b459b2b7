using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// A window-filling real-time view of a camera's settings. With a file name (without
    /// extension) the image is also saved there as JPEG. A click or Escape closes it.
    /// </summary>
    public class FullPreview : Form
    {
        private PictureBox view = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.Black };
        private XMLRender render = new XMLRender();

        public FullPreview()
        {
            Text = strings.FULLPREVIEW;
            KeyPreview = true;
            ClientSize = new Size(800, 600);
            Controls.Add(view);
            view.Click += (s, e) => Close();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            FormClosed += (s, e) => render.Uninitialise();
        }

        /// <param name="materialmode">the material mode of the render dialog: 0 textured, 1 geometry colours, 2 hidden lines</param>
        public bool Initialise(XmlNode settings, string filename, int materialmode)
        {
            if (!render.Initialise(settings, view.Handle)) return false;
            Size size = WindowState == FormWindowState.Maximized ? Screen.PrimaryScreen.Bounds.Size : ClientSize;
            if (!render.LoadFrame(size) || !render.Load(true) || !render.LoadRenderSettingsRT()) return false;
            render.LoadBG();
            render.LoadFG();
            int[] modes = { (int)AXMaterialMode.AX_SCENE, (int)AXMaterialMode.AX_PROPERTY_GRID, (int)AXMaterialMode.AX_PREVIEW };
            if (materialmode >= 0 && materialmode < modes.Length) Globals.RenderController.ApplyMaterials(modes[materialmode]);
            LWHelper.SVRefresh(render.LW, 0);
            LWHelper.LWWaitForRender();
            if (filename != null) return LWHelper.SVSaveBackingImage(render.LW, (int)SVSaveImageType.SV_SAVE_JPEG, 0, filename);
            return true;
        }
    }
}
