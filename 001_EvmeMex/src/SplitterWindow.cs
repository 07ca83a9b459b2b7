/*
 * Lays out a render view in a center area with optional west, east and south areas, nested in
 * three ResizablePanel splitters, and swaps those side areas between light, material and camera
 * "studio" layouts. Settings must be set before Initialise, which builds the child controls, links
 * them to a new XMLRender and the render control, builds the thumbnail strips, loads settings and
 * waits for a first render. MakeStudio, HideStudios and RTSettingsForm use m_RenderCtrl or
 * xmlrender, so they need a successful Initialise first. The thumbnailPanels list is filled by
 * AddThumbnails and read by LoadThumbnails and MakeLightStudio, and doNotPaintBorders batches
 * border repaints while splitters are moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using EvmeMex;

namespace EvmeMex
{
    public partial class SplitterWindow : UserControl
    {
        /// <summary>
        /// Starts with the west, south and east areas collapsed so only the center shows, and
        /// routes a resize of any of the four areas to a single border repaint.
        /// </summary>
        public SplitterWindow()
        {
            InitializeComponent();
            ShowHidePanels(true, true, true);

            this.WestPanel.Resize += new System.EventHandler(this.PanelResized);
            this.EastPanel.Resize += new System.EventHandler(this.PanelResized);
            this.CenterPanel.Resize += new System.EventHandler(this.PanelResized);
            this.SouthPanel.Resize += new System.EventHandler(this.PanelResized);
        }

        /// <summary>
        /// Replaced by every Initialise and set to null by Uninitialise.
        /// </summary>
        public XMLRender xmlrender { get; set; }
        /// <summary>
        /// DoCameraManager reads the "id" attribute of this node's parent, and Initialise hands the
        /// node to XMLRender.Initialise.
        /// </summary>
        public XmlNode Settings { get; set; }
        List<ThumbnailPanel> thumbnailPanels = new List<ThumbnailPanel>();
        /// <summary>
        /// Field initializers run before the constructor body, so Globals.RenderController must
        /// exist before this control is created.
        /// </summary>
        MaterialEditor m_EditorCtrl = Globals.RenderController.Editor;
        MaterialTrees m_ArchiveCtrl = Globals.RenderController.Archives;

        CameraSettings m_CameraCtrl;
        NaturalLightsCtrl m_NaturalLights;
        PanelThumbnails2 m_ModelThumbsCtrl;
        public RenderWindow m_RenderCtrl;

        //event handler
        public delegate void ReloadCameraEventHandler(string cameraid);
        /// <summary>
        /// Raised with the ID of the active camera after the camera manager dialog closes with OK.
        /// </summary>
        public event ReloadCameraEventHandler ReloadCamera;

        /// <summary>
        /// Returns false when reading the id throws, for example when Settings or its parent is
        /// null or has no "id" attribute, or when the cameras fail to load. It returns true once
        /// the dialog has been shown, even if it was cancelled. The "default" value is never passed
        /// on, because a failed read returns at once.
        /// </summary>
        public bool DoCameraManager()
        {
            string id = "default";
            try
            {
                id = Settings.ParentNode.Attributes["id"].Value;

            }catch(Exception)
            {
                return false;
            }

            cameramanager manager = new cameramanager();
            if (!manager.LoadCameras(id))
            {
                return false;
            }
            if (manager.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (manager.Active != null)
                {

                    // The event stays null until something subscribes to it.
                    if (ReloadCamera != null)
                        ReloadCamera(manager.Active.ID);
                }
            }
            return true;
        }

        /// <summary>
        /// Set by resize and SizePanels while they move splitters, so the PanelResized events those
        /// moves raise don't each repaint all three splitters; one repaint follows at the end.
        /// </summary>
        private bool doNotPaintBorders = false;
        private bool westActive = false;
        private bool eastActive = false;
        private bool southActive = false;
        private bool centerActive = true;

        public bool Initialise()
        {
            // Shuts down any earlier XMLRender and render control before new ones are built.
            Uninitialise();

            //make the panels
            m_CameraCtrl = new CameraSettings();
            m_NaturalLights = new NaturalLightsCtrl();
            m_ModelThumbsCtrl = new PanelThumbnails2();
            // The render control is created and added to CenterPanel before XMLRender.Initialise,
            // which needs its PreviewHandle.
            m_RenderCtrl = new RenderWindow();
            m_RenderCtrl.setSplitterFrame(this);
            m_RenderCtrl.m_ArchiveCtrl = m_ArchiveCtrl;
            m_RenderCtrl.m_CameraCtrl = m_CameraCtrl;
            m_RenderCtrl.m_NaturalLights = m_NaturalLights;
            this.CenterPanel.Controls.Add(m_RenderCtrl);


            xmlrender = new XMLRender();
            bool result = xmlrender.Initialise(Settings, m_RenderCtrl.PreviewHandle);
            // Each failing step returns false at once, without undoing the steps before it.
            if (result == false)
            {
                return false;
            }

            result = m_RenderCtrl.Initialise(xmlrender);
            if (result == false)
            {
                return false;
            }

            // Unlike the other Initialise calls, this result is not checked.
            m_CameraCtrl.Initialise(xmlrender);

            // This must run before LoadThumbnails, which fills only the panels collected here; the
            // panels of an earlier Initialise are dropped first.
            thumbnailPanels.Clear();
            AddThumbnails();

            result = m_NaturalLights.Initialise(xmlrender);
            if (result == false)
            {
                return false;
            }

            m_ArchiveCtrl.Dock = DockStyle.Left;
            m_EditorCtrl.Dock = DockStyle.Fill;
            m_RenderCtrl.Dock = DockStyle.Fill;
            m_CameraCtrl.Dock = DockStyle.Left;
            m_NaturalLights.Dock = DockStyle.Left;
            m_ModelThumbsCtrl.Dock = DockStyle.Fill;

            // Connects the archive tree to the model thumbnail strip and the material editor,
            // which also share that strip.
            m_ArchiveCtrl.SetThumbnailWindow(m_ModelThumbsCtrl);
            m_EditorCtrl.m_thumbpanel = m_ModelThumbsCtrl;
            m_ArchiveCtrl.SetEditWindow(m_EditorCtrl);

            // Fills every strip from the thumbnail lists and subscribes to the tab events of the
            // light controls.
            LoadThumbnails();

            result = xmlrender.Load(true);
            if (result == false)
            {
                return false;
            }


            result = xmlrender.LoadRenderSettingsRT();
            if (result == false)
            {
                return false;
            }

            //update the renderer
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The wait cursor stays up only while this refresh and the wait for the render run.
            LWHelper.SVRefresh(xmlrender.LW, 1);
            LWHelper.LWWaitForRender();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return true;
        }

        /// <summary>
        /// The center area touches both vertical splitters, so Center fixes or frees both. For
        /// example, SetResizable(Center, false) fixes WCSplitter and CESplitter, while West or East
        /// fixes only one of them.
        /// </summary>
        public void SetResizable(SplitterFrameL location, bool resizable)
        {
            switch (location)
            {
                case SplitterFrameL.West:
                    WCSplitter.IsSplitterFixed = !resizable;
                    break;
                case SplitterFrameL.Center:
                    WCSplitter.IsSplitterFixed = !resizable;
                    CESplitter.IsSplitterFixed = !resizable;
                    break;
                case SplitterFrameL.East:
                    CESplitter.IsSplitterFixed = !resizable;
                    break;
                case SplitterFrameL.South:
                    NSSplitter.IsSplitterFixed = !resizable;
                    break;
            }
        }

        /// <summary>
        /// GetVisibleControl looks a location up in these lists.
        /// </summary>
        List<System.Windows.Forms.Control> WestControls = new List<System.Windows.Forms.Control>();
        List<System.Windows.Forms.Control> CenterControls = new List<System.Windows.Forms.Control>();
        List<System.Windows.Forms.Control> EastControls = new List<System.Windows.Forms.Control>();
        List<System.Windows.Forms.Control> SouthControls = new List<System.Windows.Forms.Control>();

        /// <summary>
        /// A value outside the four cases gives null.
        /// </summary>
        List<System.Windows.Forms.Control> GetControlsFromLocation(SplitterFrameL location)
        {
            switch (location)
            {
                case SplitterFrameL.West:
                    return WestControls;

                case SplitterFrameL.Center:
                    return CenterControls;

                case SplitterFrameL.East:
                    return EastControls;

                case SplitterFrameL.South:
                    return SouthControls;
            }

            return null;
        }

        /// <summary>
        /// Returns the first visible control in list order, or null when none is visible.
        /// </summary>
        public Control GetVisibleControl(SplitterFrameL location)
        {
            List<System.Windows.Forms.Control> controls = GetControlsFromLocation(location);
            foreach (Control c in controls)
            {
                if (c.Visible)
                    return c;
            }
            return null;
        }

        private void PanelResized(object sender, EventArgs e)
        {
            repaintBorders();
        }

        private void repaintBorders()
        {
            if (doNotPaintBorders) return;
            WCSplitter.RepaintBorders();
            CESplitter.RepaintBorders();
            NSSplitter.RepaintBorders();
        }

        /// <summary>
        /// Needs m_RenderCtrl, so it fails before Initialise or after Uninitialise.
        /// </summary>
        private void PreventBorderRepainting(bool preventRepainting)
        {
            m_RenderCtrl.preventRefresh = preventRepainting;
        }

        protected override void OnResize(EventArgs e)
        {
            // Base resize handling gets a ResizeEventArgs with Refresh false in place of the
            // incoming e.
            ResizeEventArgs rer = new ResizeEventArgs();
            rer.Refresh = false;//fixes stupid black portion appearing  if we dont render.
            base.OnResize(rer);
        }
        /// <summary>
        /// Sizes the splitters from the WestPanel and EastPanel containers themselves, where
        /// SizePanels uses their first child controls. Both fields are set by InitializeComponent,
        /// so both branches run.
        /// </summary>
        public void resize()//extra resize
        {
            doNotPaintBorders = true;

            //wc resize
            Control west = WestPanel;

            Control east = EastPanel;

            if (west != null)
            {
                WCSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                // A distance the splitter rejects by throwing is ignored, and the old distance
                // stays.
                try
                {
                    WCSplitter.SplitterDistance = west.Width;
                }
                catch (Exception e)
                {

                }
            }

            if (east != null && west != null)
            {
                CESplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                int preferedWidth = east.Width;
                if (east is PreferedWidthIFace)
                    preferedWidth = ((PreferedWidthIFace)east).PreferedWidth;

                // The center gets the width left after the east width, the west width and a 50
                // pixel margin. For example, Width 1200, east 300 and west 250 give 1200 - 300 -
                // 250 - 50 = 600 for the center. With Width 500 the result is -100, and the
                // splitter is left where it was.
                int newDist = this.Width - preferedWidth - west.Width - 50;

                if (newDist > 0)
                {
                    CESplitter.SplitterDistance = newDist;
                }
            }


            // Border repainting is turned back on, then done once for all the splitter moves
            // above.
            doNotPaintBorders = false;
            repaintBorders();
        }
        /// <summary>
        /// Takes its widths from the control that the studio methods put first into each side area.
        /// Without a west control nothing is resized, and the east split also needs the west
        /// control.
        /// </summary>
        public void SizePanels()
        {
            doNotPaintBorders = true;

            //wc resize
            Control west = null;

            if (WestPanel.Controls.Count > 0)
            {
                west = WestPanel.Controls[0];
            }
            Control east = null;
            if (EastPanel.Controls.Count > 0)
            {
                east = EastPanel.Controls[0];
            }

            if (west != null)
            {
                WCSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                try
                {
                    WCSplitter.SplitterDistance = west.Width;
                }
                catch (Exception e)
                {

                }
            }

            if (east != null && west != null)
            {

                CESplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                int preferedWidth = east.Width;
                // An east control can ask for a width other than the one it has now.
                if (east is PreferedWidthIFace)
                    preferedWidth = ((PreferedWidthIFace)east).PreferedWidth;

                int newDist = this.Width - preferedWidth - west.Width - 50;

                if (newDist > 0)
                {
                    CESplitter.SplitterDistance = newDist;
                }
            }


            doNotPaintBorders = false;
            repaintBorders();
        }

        /// <summary>
        /// Any other location value is reported as inactive.
        /// </summary>
        public bool isPanelActive(SplitterFrameL location)
        {
            switch (location)
            {
                case SplitterFrameL.West:
                    return westActive;
                case SplitterFrameL.Center:
                    return centerActive;
                case SplitterFrameL.East:
                    return eastActive;
                case SplitterFrameL.South:
                    return southActive;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds one strip for each of twenty-four preset hosts of the light controls.
        /// LoadThumbnails fills them, and MakeLightStudio adds them to the south area, in this
        /// order.
        /// </summary>
        void AddThumbnails()
        {
            AddThumbnailPanelToControl(m_NaturalLights.backgroundControl1.backgroundColour1);
            AddThumbnailPanelToControl(m_NaturalLights.backgroundControl1.background3DHDRI1);
            AddThumbnailPanelToControl(m_NaturalLights.backgroundControl1.backgroundHorizon1);
            AddThumbnailPanelToControl(m_NaturalLights.backgroundControl1.backgroundImageControl1);

            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.stylePhotorealistic1);

            AddThumbnailPanelToControl(m_NaturalLights.lightsControl1.lightInteriors1);

            AddThumbnailPanelToControl(m_NaturalLights.foregroundCtrl1.foregroundFog1);
            AddThumbnailPanelToControl(m_NaturalLights.foregroundCtrl1.foregroundFogGround1);
            AddThumbnailPanelToControl(m_NaturalLights.foregroundCtrl1.foregroundFogLight1);
            AddThumbnailPanelToControl(m_NaturalLights.foregroundCtrl1.foregroundImage1);

            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.Cartoon);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s02WaterColor);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s03Contour);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s04HandDrawn);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s05Hatch);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s06InkPaint);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s7LinesAndFillColour);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s8LinesAndShadows);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s9Mosaic);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s10OilPainting);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s11RoughPencil);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s12SoftPencil);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s13Stipple);
            AddThumbnailPanelToControl(m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.s14HiddenLines);
            
            
        }

        /// <summary>
        /// Does nothing before Initialise, when there is no render control.
        /// </summary>
        public void BeforeResize()
        {
            if (m_RenderCtrl != null)
            {
                m_RenderCtrl.hideMenus();
            }
        }
        /// <summary>
        /// Links host and strip both ways: TabSwitch finds a host's strip through TParent, and
        /// LoadThumbnails finds a strip's folder through TPanelHost. The strip is not placed in any
        /// container until MakeLightStudio adds it.
        /// </summary>
        public void AddThumbnailPanelToControl(ThumbnailPanelHost controlHost)
        {
            ThumbnailPanel thumbnailPanel = new ThumbnailPanel();
            controlHost.TParent = thumbnailPanel;
            thumbnailPanel.TPanelHost = controlHost;
            // A preset dropped from the strip is applied by its panel.
            thumbnailPanel.ThumbnailSelected += (s, e) => controlHost.apply(((ThumbnailEventArgs)e).Index);
            thumbnailPanel.Dock = DockStyle.Fill;
            thumbnailPanels.Add(thumbnailPanel);
        }

        void LoadThumbnails()
        {
            string directory = Globals.TCACHE.workingDirectory;

            foreach (ThumbnailPanel tp in thumbnailPanels)
            {
                // Each strip's thumbnails come from the list registered under its host's
                // ThumbnailFolderName, so every host's folder name must have an entry in
                // Globals.ThumbList.m_thumblist.
                List<DefaultsItem> li = Globals.ThumbList.m_thumblist[tp.TPanelHost.ThumbnailFolderName];

                foreach (DefaultsItem ic in li)
                {
                    tp.addThumbnail(ic.Thumbnail, ic.Name);
                }
            }

            // Each change of tab or background in the light controls selects the matching strip
            // through CtrlTabChanged.
            m_NaturalLights.backgroundControl1.BackgroundChanged += new System.EventHandler(this.CtrlTabChanged);
            m_NaturalLights.styleCtrl1.TabChanged += new System.EventHandler(this.CtrlTabChanged);
            m_NaturalLights.lightsControl1.TabSelectedIndexChanged += new System.EventHandler(this.CtrlTabChanged);
            m_NaturalLights.foregroundCtrl1.TabSelectedIndexChanged += new System.EventHandler(this.CtrlTabChanged);
            m_NaturalLights.fileCtrl1.TabSelectedIndexChanged += new System.EventHandler(this.CtrlTabChanged);
            m_NaturalLights.styleCtrl1.styleNonPhotoRealistic1.TabSelectedIndexChanged += new System.EventHandler(this.CtrlTabChanged);
        }

        private void CtrlTabChanged(object sender, EventArgs e)
        {
            // Every subscribed event must pass a TabChangedEvent, or this cast throws.
            TabChangedEvent te = (TabChangedEvent)e;
            TabSwitch(te.THost);
        }

        /// <summary>
        /// XMLRender is shut down before the render control. Both references are set to null, so a
        /// second call does nothing.
        /// </summary>
        public void Uninitialise()
        {
            if (xmlrender != null)
            {
                xmlrender.Uninitialise();
                xmlrender = null;
            }

            if (m_RenderCtrl != null)
            {
                m_RenderCtrl.Uninitialise();
                m_RenderCtrl = null;
            }
        }

        /// <summary>
        /// Shows only the strip t among the south area's children. A null t, or one not in that
        /// area, hides them all.
        /// </summary>
        private void LightStudioThumbnail(ThumbnailPanel t)
        {
            foreach (System.Windows.Forms.Control p in SouthPanel.Controls)
            {
                if (p == t)
                {
                    p.Visible = true;
                }
                else
                {
                    p.Visible = false;
                }
            }
        }

        /// <summary>
        /// A null host hides every strip.
        /// </summary>
        public void TabSwitch(ThumbnailPanelHost TabHostingThumbnailPanel)
        {
            if (TabHostingThumbnailPanel != null)
            {
                LightStudioThumbnail(TabHostingThumbnailPanel.TParent);
            }
            else
            {
                LightStudioThumbnail(null);
            }
        }

        /// <summary>
        /// Opens a modal dialog that gets this splitter, the renderer handle and the material
        /// editor flag, so xmlrender must be set.
        /// </summary>
        public void RTSettingsForm()
        {

            RealTimeSettings rts = new RealTimeSettings();
            rts.MaterialEditorEnabled = this.m_MaterialEditorEnabled;
            rts.ParentSplitter = this;
            rts.LW = this.xmlrender.LW;
            rts.ShowDialog();
        }


        /// <summary>
        /// CenterPanel is hidden while the side areas are rebuilt and shown again afterwards. A
        /// type with no case still hides and reshows it, and leaves the layout unchanged.
        /// </summary>
        public void MakeStudio(StudioType type)
        {
            CenterPanel.Visible = false;

            switch (type)
            {
                case StudioType.Light:
                    MakeLightStudio();
                    break;
                case StudioType.Material:
                    MakeMaterialStudio();
                    break;
                case StudioType.Camera:
                    MakeCameraStudio();
                    break;
                case StudioType.None:
                    HideStudios();
                    break;

            }

            CenterPanel.Visible = true;
        }

        /// <summary>
        /// Controls.Clear removes the studio controls without disposing them, so the same instances
        /// can be added again by a later studio. It also clears the pick in the render session,
        /// refreshes it and turns off archive select mode.
        /// </summary>
        void ClearPanels()
        {

            this.WestPanel.Controls.Clear();
            this.SouthPanel.Controls.Clear();
            this.EastPanel.Controls.Clear();

            LWHelper.SVClearPick(this.m_RenderCtrl.m_rendersession.LW);
            LWHelper.SVRefresh(this.m_RenderCtrl.m_rendersession.LW, 0);
            this.m_ArchiveCtrl.SelectMode = false;
        }

        /// <summary>
        /// Every strip is added hidden, and TabSwitch then shows only the strip of the tab now
        /// selected in the light controls.
        /// </summary>
        private void MakeLightStudio()
        {
            ClearPanels();

            this.WestPanel.Controls.Add(m_NaturalLights);

            foreach (ThumbnailPanel t in thumbnailPanels)
            {
                t.Visible = false;
                this.SouthPanel.Controls.Add(t);
            }

            TabSwitch(m_NaturalLights.GetCurrentThumbnailThing());

            // Shows the west and south areas and collapses the east area.
            ShowHidePanels(false, false, true);
            SizePanels();

        }

        /// <summary>
        /// Puts the archive tree in the west area, the model thumbnails in the south and the
        /// material editor in the east. It shows all three areas and sets the flag that
        /// RTSettingsForm passes on.
        /// </summary>
        private void MakeMaterialStudio()
        {
            ClearPanels();

            this.m_RenderCtrl.MakeGPURenderStyle();
            this.WestPanel.Controls.Add(m_ArchiveCtrl);

            this.m_ArchiveCtrl.CurrentRenderCtrl = this.m_RenderCtrl;
            this.SouthPanel.Controls.Add(m_ModelThumbsCtrl);

            this.m_EditorCtrl.CurrentRenderCtrl = this.m_RenderCtrl;
            this.EastPanel.Controls.Add(m_EditorCtrl);

            ShowHidePanels(false, false, false);
            SizePanels();
            this.m_MaterialEditorEnabled = true;
        }

        /// <summary>
        /// Only the west area is shown, holding the camera settings bound to the current render
        /// control.
        /// </summary>
        private void MakeCameraStudio()
        {
            ClearPanels();
            this.m_CameraCtrl.CurrentRenderCtrl = this.m_RenderCtrl;
            this.WestPanel.Controls.Add(m_CameraCtrl);

            ShowHidePanels(false, true, true);

            SizePanels();
        }

        private bool m_MaterialEditorEnabled = false;
        public bool MaterialEditorEnabled
        {
            get
            {
                return m_MaterialEditorEnabled;
            }
        }

        /// <summary>
        /// Collapses every side area and clears the material editor flag. The pick is cleared and
        /// the view refreshed here, and ClearPanels does both again.
        /// </summary>
        public void HideStudios()
        {
            LWHelper.SVClearPick(this.m_RenderCtrl.m_rendersession.LW);
            LWHelper.SVRefresh(this.m_RenderCtrl.m_rendersession.LW, 0);
            this.m_ArchiveCtrl.SelectMode = false;
            ClearPanels();
            ShowHidePanels(true, true, true);
            m_MaterialEditorEnabled = false;
        }

        /// <summary>
        /// True collapses an area: W collapses WestPanel in WCSplitter, S collapses SouthPanel in
        /// NSSplitter and E collapses EastPanel in CESplitter.
        /// </summary>
        void ShowHidePanels(bool W, bool S, bool E)
        {
            WCSplitter.Panel1Collapsed = W;
            NSSplitter.Panel2Collapsed = S;
            CESplitter.Panel2Collapsed = E;
        }

        /// <summary>
        /// This and the handlers below have empty bodies but are subscribed in InitializeComponent,
        /// so deleting one also needs its subscription removed there.
        /// </summary>
        private void splitterframe_Paint(object sender, PaintEventArgs e)
        {
        }

        private void splitterframe_Resize(object sender, EventArgs e)
        {

        }

        private void splitterframe_Move(object sender, EventArgs e)
        {

        }

        private void CenterPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void CenterPanel_Move(object sender, EventArgs e)
        {

        }

        private void CenterPanel_Resize(object sender, EventArgs e)
        {

        }

        private void CenterPanel_SizeChanged(object sender, EventArgs e)
        {

        }

        private void CenterPanel_Validated(object sender, EventArgs e)
        {

        }

        private void CenterPanel_Validating(object sender, CancelEventArgs e)
        {

        }

        private void CenterPanel_Leave(object sender, EventArgs e)
        {

        }

        private void CenterPanel_MouseCaptureChanged(object sender, EventArgs e)
        {

        }

        private void CenterPanel_MouseLeave(object sender, EventArgs e)
        {

        }

        private void SplitterWindow_MouseLeave(object sender, EventArgs e)
        {

        }

        private void SplitterWindow_Leave(object sender, EventArgs e)
        {

        }
    }
}
