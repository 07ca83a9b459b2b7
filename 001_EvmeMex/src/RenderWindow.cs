using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// The centre of the render window: the area the renderer draws the camera's view into, with
    /// the overlay menus that appear when the pointer is over them (studios, render dialog, full
    /// screen and camera manager at the top; the camera views at the top right). Every refresh
    /// goes through the RenderTimer, so a run of edits renders once.
    /// </summary>
    public class RenderWindow : UserControl
    {
        private PictureBox preview = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.DimGray };
        private RenderMenu renderMenu = new RenderMenu();
        private CameraMenu cameraMenu = new CameraMenu();
        private SplitterWindow splitter;
        private RenderTimer timer;
        private Thread timerThread;

        public MaterialTrees m_ArchiveCtrl;
        public CameraSettings m_CameraCtrl;
        public NaturalLightsCtrl m_NaturalLights;

        public RenderWindow()
        {
            Controls.Add(preview);
            preview.Controls.Add(renderMenu);
            preview.Controls.Add(cameraMenu);
            renderMenu.hide();
            cameraMenu.hide();
            renderMenu.addClickEvent((s, e) => DoFullScreen());
            renderMenu.addClickEvent((s, e) => ToggleStudio(StudioType.Material));
            renderMenu.addClickEvent((s, e) => ToggleStudio(StudioType.Camera));
            renderMenu.addClickEvent((s, e) => ToggleStudio(StudioType.Light));
            renderMenu.addClickEvent((s, e) => DoRenderDialog());
            renderMenu.addClickEvent((s, e) => splitter.DoCameraManager());
            cameraMenu.addClickEvent(cameraMenu_Click);
            preview.MouseMove += (s, e) => { renderMenu.handleMouseEvent(e, preview.Width, preview.Height); cameraMenu.handleMouseEvent(e, preview.Width, preview.Height); };
            preview.AllowDrop = true;
            preview.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(typeof(materialitem)) || e.Data.GetDataPresent("ThumbnailPanel") ? DragDropEffects.Copy : DragDropEffects.None;
            preview.DragDrop += preview_DragDrop;
            preview.Resize += (s, e) => { if (m_rendersession != null && m_rendersession.LoadFrame(preview.ClientSize)) RefreshRender(); };
        }

        private StudioType openStudio = StudioType.None;

        /// <summary>Opens a studio, or hides it when its button is pressed while it is open.</summary>
        private void ToggleStudio(StudioType type)
        {
            openStudio = openStudio == type ? StudioType.None : type;
            Globals.ToggleStudio(this, openStudio);
        }

        public void setSplitterFrame(SplitterWindow frame)
        {
            splitter = frame;
        }

        /// <summary>The window the renderer draws into.</summary>
        public IntPtr PreviewHandle
        {
            get { return preview.Handle; }
        }

        /// <summary>The camera's settings and view; null before Initialise.</summary>
        public XMLRender m_rendersession { get; private set; }

        /// <summary>While set, refresh requests are dropped.</summary>
        public bool preventRefresh { get; set; }

        /// <summary>Loads the camera's frame, settings and real-time render style into the view and starts the refresh timer.</summary>
        public bool Initialise(XMLRender render)
        {
            m_rendersession = render;
            if (!render.LoadFrame(preview.ClientSize)) return false;
            if (!render.Load(true)) return false;
            if (!render.LoadRenderSettingsRT()) return false;
            render.LoadBG();
            render.LoadFG();
            XmlNode camera = render.Root.SelectSingleNode("camerasettings");
            if (camera != null) cameraMenu.SetCameraType((int)new XMLAttributes(camera).GetDecimal("cameratype", 0));
            ShowCamera();
            // A new frame size or orientation from the camera studio re-frames the view.
            if (m_CameraCtrl != null) m_CameraCtrl.addResolutionChangedEventHandler((s, e) => { if (m_rendersession.LoadFrame(preview.ClientSize)) RefreshRender(); });

            timer = new RenderTimer { RenderSession = render, Timeout = Globals.RENDERTIMER };
            timerThread = new Thread(timer.DoWork) { IsBackground = true };
            timerThread.Start();
            while (!IsTimerReady()) Thread.Sleep(1);
            RefreshRender();
            return true;
        }

        /// <summary>
        /// Puts the camera of the settings where the camera studio's panel reads the live camera
        /// (Globals._fx .. _fov), as the same defaults as XMLRender.LoadCameraSettings.
        /// </summary>
        public void ShowCamera()
        {
            var attrs = new XMLAttributes(m_rendersession.Root.SelectSingleNode("camerasettings"));
            Globals._fx = (float)attrs.GetDecimal("xfrom", 10); Globals._fy = (float)attrs.GetDecimal("yfrom", 10); Globals._fz = (float)attrs.GetDecimal("zfrom", 10);
            Globals._tx = (float)attrs.GetDecimal("xto", 5); Globals._ty = (float)attrs.GetDecimal("yto", 5); Globals._tz = (float)attrs.GetDecimal("zto", 5);
            Globals._ux = (float)attrs.GetDecimal("upx", 0); Globals._uy = (float)attrs.GetDecimal("upy", 0); Globals._uz = (float)attrs.GetDecimal("upz", 0);
            Globals._fov = (float)attrs.GetDecimal("fov", 1);
        }

        private bool IsTimerReady()
        {
            try { timer.InterruptTimer(); return true; }
            catch (NullReferenceException) { return false; }
        }

        public void Uninitialise()
        {
            // A menu left shown would look its window up while the layout is taken apart.
            hideMenus();
            if (timerThread != null)
            {
                timer.RequestStop();
                timerThread.Join();
                timerThread = null;
            }
            m_rendersession = null;
        }

        public void hideMenus()
        {
            renderMenu.hide();
            cameraMenu.hide();
        }

        /// <summary>Asks for a new real-time render; the timer renders once the edits pause.</summary>
        public void RefreshRender(int type = 0, bool stop = true)
        {
            if (preventRefresh || timer == null) return;
            if (stop) LWHelper.SVInterrupt(m_rendersession.LW);
            timer.StartTimer();
        }

        /// <summary>The material studio previews with the fast real-time style.</summary>
        public void MakeGPURenderStyle()
        {
            LWHelper.SVSetAutoRenderStyle(m_rendersession.LW, 1);
            RefreshRender();
        }

        private void DoFullScreen()
        {
            // The whole screen without a frame, also where no window manager maximises.
            using (var full = new FullPreview { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = Screen.FromControl(this).Bounds, WindowState = FormWindowState.Maximized })
            {
                if (full.Initialise(m_rendersession.Root, null, 0)) full.ShowDialog(this);
            }
        }

        private void DoRenderDialog()
        {
            using (var dialog = new PreviewMenu())
            {
                if (!dialog.Initialise(m_rendersession.Root)) return;
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.DoFrameRender)
                {
                    // Render into the frame: the production style, rendered in the view.
                    m_rendersession.LoadStyle(true);
                    LWHelper.SVRefresh(m_rendersession.LW, (int)SVRenderType.SV_RENDER_FULLRENDER);
                }
            }
        }

        private void preview_DragDrop(object sender, DragEventArgs e)
        {
            var material = (materialitem)e.Data.GetData(typeof(materialitem));
            // Nothing is picked under the pointer (-1), so there is no colour or layer slot to drop into.
            if (material == null || m_ArchiveCtrl.Mode != mode.Model) return;
            if (m_ArchiveCtrl.ItemDropFromPreview(material, -1, -1, -1)) RefreshRender();
        }

        /// <summary>Moves the camera for a view button, keeping its target and distance, or switches the projection.</summary>
        private void cameraMenu_Click(object sender, EventArgs e)
        {
            var movement = (CameraEventArgs.CameraMovement)((CameraEventArgs)e).cameraPos;
            XmlElement camera = (XmlElement)m_rendersession.Root.SelectSingleNode("camerasettings");
            if (camera == null)
            {
                camera = m_rendersession.Root.OwnerDocument.CreateElement("camerasettings");
                m_rendersession.Root.AppendChild(camera);
            }
            switch (movement)
            {
                case CameraEventArgs.CameraMovement.ShowRenderSettings:
                    splitter.RTSettingsForm();
                    return;
                case CameraEventArgs.CameraMovement.Ortographic:
                case CameraEventArgs.CameraMovement.Perspective:
                    int type = movement == CameraEventArgs.CameraMovement.Ortographic ? 1 : 0;
                    camera.SetAttribute("cameratype", type.ToString(CultureInfo.InvariantCulture));
                    LWHelper.SVSetCameraType(m_rendersession.LW, type);
                    break;
                default:
                    MoveCamera(camera, movement);
                    break;
            }
            m_rendersession.LoadCameraSettings();
            ShowCamera();
            RefreshRender(1);
        }

        private static void MoveCamera(XmlElement camera, CameraEventArgs.CameraMovement movement)
        {
            var attrs = new XMLAttributes(camera);
            double[] to = { (double)attrs.GetDecimal("xto", 5), (double)attrs.GetDecimal("yto", 5), (double)attrs.GetDecimal("zto", 5) };
            double dx = (double)attrs.GetDecimal("xfrom", 10) - to[0], dy = (double)attrs.GetDecimal("yfrom", 10) - to[1], dz = (double)attrs.GetDecimal("zfrom", 10) - to[2];
            double distance = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance == 0) distance = 10;

            // The compass point the camera looks towards (z up): the camera stands on the opposite
            // side, 30 degrees above the target; the top view looks straight down.
            double east = 0, north = 0, height = Math.Sin(Math.PI / 6), across = Math.Cos(Math.PI / 6);
            string[] up = { "0", "0", "1" };
            switch (movement)
            {
                case CameraEventArgs.CameraMovement.North: north = 1; break;
                case CameraEventArgs.CameraMovement.South: north = -1; break;
                case CameraEventArgs.CameraMovement.East: east = 1; break;
                case CameraEventArgs.CameraMovement.West: east = -1; break;
                case CameraEventArgs.CameraMovement.NorthEast: north = east = Math.Sqrt(0.5); break;
                case CameraEventArgs.CameraMovement.NorthWest: north = Math.Sqrt(0.5); east = -north; break;
                case CameraEventArgs.CameraMovement.SouthEast: east = Math.Sqrt(0.5); north = -east; break;
                case CameraEventArgs.CameraMovement.SouthWest: north = east = -Math.Sqrt(0.5); break;
                case CameraEventArgs.CameraMovement.Top: height = 1; across = 0; up = new[] { "0", "1", "0" }; break;
            }
            double[] from = { to[0] - east * across * distance, to[1] - north * across * distance, to[2] + height * distance };
            string[] names = { "xfrom", "yfrom", "zfrom" };
            for (int i = 0; i < 3; i++) camera.SetAttribute(names[i], Math.Round(from[i], 4).ToString(CultureInfo.InvariantCulture));
            camera.SetAttribute("upx", up[0]);
            camera.SetAttribute("upy", up[1]);
            camera.SetAttribute("upz", up[2]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Uninitialise();
            base.Dispose(disposing);
        }
    }
}
