/*
 * Holds process-wide state as static members: resource paths built from an install path, the
 * active session's archive, shared caches and XML loaders, and a registry of open render windows.
 * Initialise must run before the path fields are read. InitialiseSession must run after it,
 * because it replaces the camera manager file that Initialise sets. Controls find their enclosing
 * render or lights control by walking up the Parent chain by control name. The m_splitters
 * registry lets one window's studio be shown while the others are hidden, or every registered
 * window be refreshed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvmeMex
{
  /// <summary>
  /// Material and Light are aliases of MATERIAL (0) and NATURAL (1), so Camera, which follows
  /// Light, equals 2 and None equals 3.
  /// </summary>
  public enum StudioType
  {
    MATERIAL = 0,
    NATURAL  = 1,
    Material = MATERIAL,
    Light = NATURAL,
    Camera,
    None
  }

  public static class Globals
  {
    // The render dialog's render and material choices, by combo index (render 0 is real time).
    public enum EvmeMex_RenderModes { Preview = 1, Production = 2 }
    public enum EvmeMex_BackgroundModes { Scene, PropertyGrid, Preview }

    public static bool ReloadArchive = false;
    // Session refers to the shader tree associated with the current RenderView
    public static string SESSION_NAME = null; /* includes file extension */
    public static string SESSION_FOLDER = null;

    /// <summary>
    /// These are declared volatile so that a write on one thread is seen by reads on other threads;
    /// all of them start at 1.0.
    /// </summary>
    public volatile static float _fx = 1.0f;
    public volatile static float _fy = 1.0f;
    public volatile static float _fz = 1.0f;

    public volatile static float _tx = 1.0f;
    public volatile static float _ty = 1.0f;
    public volatile static float _tz = 1.0f;

    public volatile static float _fov = 1.0f;
    public volatile static float _ux = 1.0f;
    public volatile static float _uy = 1.0f;
    public volatile static float _uz = 1.0f;

    public static int RENDERTIMER = 500; //milliseconds
    public static bool LOADTHUMBNAILS = true;
    /// <summary>
    /// Created when the class loads; Initialise later points its workingDirectory at the thumbcache
    /// folder under ROOT_DIR.
    /// </summary>
    public static ThumbnailCache TCACHE = new ThumbnailCache();
    private static XML defaltXML = new XML();

    private static DefaultsLoader m_thumbs = new DefaultsLoader();
    public static bool   ADV_LICENSE;
    /// <summary>
    /// All of these stay null until Initialise or InitialiseSession fills them in.
    /// </summary>
    public static  string PATH, GMAPS_DIR, ROOT_DIR, LWA_DIR, LGA_DIR, MATERIALS_DIR, TEXTURES_DIR, BACKGROUNDS_DIR, FOREGROUNDS_DIR, HDRI_DIR, SMDATA_DIR, ARCHIVES_FILE, MATERIALMASTER_FILE, SYSTEMSETTINGS_FILE, UPDATEDIMAGEDIR, BLANK, DEFAULTS_FILE, CAMERAMANAGER_FILE, LANGUAGE_FILE;

    /// <summary>
    /// Returns the folder joined with the first file GetFiles lists for *.lwa, or null when there
    /// is no such file or the folder cannot be read.
    /// </summary>
    private static string FindLWA(string folder)
    {
      try
      {
        var lwapaths = System.IO.Directory.GetFiles(folder, "*.lwa");
        if (lwapaths.Length == 0) return null;
        return folder + "\\" + System.IO.Path.GetFileName(lwapaths[0]);
      }
      catch (Exception)
      {
        return null;
      }
    }

    public static LWRender RenderController { get; set; }

    /// <summary>
    /// For D:\P\scene.x it looks in D:\P\Render; finding a.lwa there sets SESSION_NAME to
    /// D:\P\Render\a.lwa and SESSION_FOLDER to D:\P\Render. When no archive is found, SESSION_NAME
    /// becomes null, the other fields keep their values and false is returned.
    /// </summary>
    public static bool InitialiseSession(string sessionname)
    {
      string SESSION_RENDER_DIR = String.Format("{0}\\Render", System.IO.Path.GetDirectoryName(sessionname));
      SESSION_NAME = FindLWA(SESSION_RENDER_DIR);
      if (SESSION_NAME == null) return false;

      SESSION_FOLDER = SESSION_NAME.Remove(SESSION_NAME.LastIndexOf("\\"));
      // This overwrites the camera manager file set by Initialise, so it must run after
      // Initialise.
      CAMERAMANAGER_FILE = String.Format("{0}\\cameramanager.xml", SESSION_RENDER_DIR);

      return true;

    }

    /// <summary>
    /// It only stores values and builds strings, touches no disk, and always returns true.
    /// </summary>
    public static bool Initialise(string path, bool advancedLicense)
    {
      PATH = path;
      ADV_LICENSE = advancedLicense;

      // path is concatenated as it is, so it needs a trailing backslash: C:\App\ gives ROOT_DIR
      // C:\App\RESOURCE\LW\.
      ROOT_DIR = path + "RESOURCE\\LW\\";
      GMAPS_DIR = path + "RESOURCE\\GMAPS\\";
      LWA_DIR = ROOT_DIR + "LWA\\";
      LGA_DIR = ROOT_DIR + "LGA\\";
      MATERIALS_DIR = ROOT_DIR + "MATERIALS\\";
      SMDATA_DIR = ROOT_DIR + "smdata\\";
      TEXTURES_DIR = SMDATA_DIR + "textures\\Textures_2012\\";
      BACKGROUNDS_DIR = TEXTURES_DIR + "backgrounds\\";
      FOREGROUNDS_DIR = TEXTURES_DIR + "foregrounds\\";
      HDRI_DIR = TEXTURES_DIR + "hdri\\";
      ARCHIVES_FILE = LWA_DIR + "archives.xml";
      DEFAULTS_FILE = LWA_DIR + "defaults.xml";
      SYSTEMSETTINGS_FILE = LWA_DIR + "settings.lwa";
      MATERIALMASTER_FILE = MATERIALS_DIR + "system_materials.xml";
      BLANK = LWA_DIR + "blank.lwa";
      UPDATEDIMAGEDIR = TEXTURES_DIR;
      CAMERAMANAGER_FILE = LWA_DIR + "cameramanager.xml";
      TCACHE.workingDirectory = ROOT_DIR + "thumbcache\\";

      LANGUAGE_FILE = PATH + "bin\\culture.cfg";

      return true;
    }

    public static XML DefaultXML { get { return defaltXML; } }
    public static DefaultsLoader ThumbList { get { return m_thumbs; } }

    public static int LWLGA { get { return lwlga; }
      set {
        lwlga = value; } }
    private static int lwlga = 0;

    /// <summary>
    /// A control on a form is resolved through the form's Tag, which must hold a control inside the
    /// render window; a control on no form is walked up from itself. Returns null if no ancestor is
    /// named LWRenderWindow or if that control is of another type.
    /// </summary>
    public static LWRenderWindow FindRenderWindow(Control ctrl)
    {
      Form form = ctrl.FindForm();
      Control indeed;
      if (form != null)
      {
        indeed = FindCameraParent(form.Tag as Control);
        if (indeed == null) return null;
      }
      else
      {
        indeed = FindCameraParent(ctrl);
        if (indeed == null) return null;
      }
      return indeed as LWRenderWindow;
    }

    /// <summary>
    /// Matches by Name rather than by type, climbing Parent until it finds a match or reaches null.
    /// </summary>
    private static Control FindCameraParent(Control ctrl)
    {
      if (ctrl == null) return null; // no camera - possible in embedded
      if (ctrl.Name == "LWRenderWindow") return ctrl;
      return FindCameraParent(ctrl.Parent);
    }

    /// <summary>
    /// Same walk, for the name NaturalLightsCtrl; the as cast yields null if the control with that
    /// name is of another type.
    /// </summary>
    public static NaturalLightsCtrl FindLSParent(Control ctrl)
    {
      if (ctrl == null) return null; // no camera - possible in embedded
      if (ctrl.Name == "NaturalLightsCtrl") return ctrl as NaturalLightsCtrl;
      return FindLSParent(ctrl.Parent);
    }

    private static CameraXML cmXml = new CameraXML();
    /// <summary>
    /// XmlCamera and Cameras both return this same CameraXML instance.
    /// </summary>
    public static CameraXML XmlCamera { get { return cmXml; } }
    public static CameraXML Cameras { get { return cmXml; } }
    /// <summary>
    /// Registry of open render windows with their camera string; ToggleStudio and
    /// RefreshAllRenderWindows reach only the windows added here.
    /// </summary>
    public static Dictionary<LWRenderWindow, string> m_splitters = new Dictionary<LWRenderWindow, string>();
    /// <summary>
    /// Adding a window that is already registered overwrites its camera instead of throwing.
    /// </summary>
    public static void AddCamera(LWRenderWindow sessionview, string camera)
    {
      if (m_splitters.ContainsKey(sessionview)) m_splitters[sessionview] = camera;
      else m_splitters.Add(sessionview, camera);
    }

    public static void RemoveCamera(LWRenderWindow sessionview)
    {
      if (m_splitters.ContainsKey(sessionview)) m_splitters.Remove(sessionview);
    }

    /// <summary>
    /// parent must lie inside a control named LWRenderWindow; otherwise the cast gives null and the
    /// member access throws.
    /// </summary>
    public static void RefreshRender(Control parent, int type, bool stop=true)
    {
      ((LWRenderWindow)FindCameraParent(parent)).splitters.m_RenderCtrl.RefreshRender(type, stop);
    }

    /// <summary>
    /// Every registered window whose render control is not me has its studios hidden; the matching
    /// window gets MakeStudio(type) after the loop. If none match, all windows are hidden and no
    /// studio is shown.
    /// </summary>
    public static void ToggleStudio(RenderWindow me, StudioType type)
    {
      LWRenderWindow matched = null;
      foreach (LWRenderWindow window in m_splitters.Keys)
      {
        if (me != window.splitters.m_RenderCtrl)
        {
          window.splitters.HideStudios();
          continue;
        }
        matched = window;
      }
      if (matched != null) matched.splitters.MakeStudio(type);
    }

    public static void RefreshAllRenderWindows()
    {
      foreach (LWRenderWindow window in m_splitters.Keys)
      {
        window.splitters.m_RenderCtrl.RefreshRender();
      }
    }
  }
}
