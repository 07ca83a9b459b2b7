/*
 * Provides a COM-visible control that shows one camera's view through a SplitterWindow, plus a
 * helper that reads layer names from a settings file. Initialise picks a camera id not already
 * held in Globals.m_splitters and tears down any current splitter. It then loads that camera's XML
 * node into a fresh LWXml and builds and initialises the splitter from it. Only after that does it
 * record the id and call Globals.AddCamera. Uninitialise undoes that registration and removes the
 * splitter, and Dispose calls it too. The static functions add and remove the registry entries
 * used for COM registration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace EvmeMex
{
    [ComVisibleAttribute(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgIdAttribute("EvmeMex.LWRenderWindow")]

    public class LWRenderWindow : UserControl, ILWRenderWindow
    {
        public SplitterWindow splitters = null;
        private LWXml m_lwxml = null;

        protected override void Dispose(bool disposing)
        {
            // A window disposed without Uninitialise still gives its camera back.
            if (disposing) Uninitialise();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LWRenderWindow";
            this.Size = new System.Drawing.Size(554, 281);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public string GetCamera()
        {
            return currentcameraid;
        }

        /// <summary>
        /// Only a successful Initialise updates this; Uninitialise does not reset it.
        /// </summary>
        private string currentcameraid = "none";

        public LWRenderWindow()
        {
            this.InitializeComponent();
        }

        public LWXml Settings
        {
            get
            {
                return m_lwxml;
            }
        }

        /// <summary>
        /// Raised by the splitter to switch cameras; the wait cursor covers the whole teardown and
        /// rebuild that Initialise performs.
        /// </summary>
        private void splitters_ReloadCamera(string cameraid)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.Initialise(cameraid);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A missing node and any exception from the XPath lookup both count as failure. m_lwxml is
        /// replaced before Initialize runs, so Settings returns the new object even when this
        /// returns false.
        /// </summary>
        private bool PrepareSettings(string cameraid)
        {
            //grab the camera settings
            String locator = String.Format("camera[@id='{0}']", cameraid);
            XmlNode cameraroot;
            try
            {
                cameraroot = Globals.Cameras.m_root.SelectSingleNode(locator);
            }
            catch (Exception)
            {
                return false;
            }
            if (cameraroot == null)
            {
                return false;
            }

            //success add them - this is a new camera, as distinct from the default camera which already exists!
            m_lwxml = null;
            m_lwxml = new LWXml();

            if (!m_lwxml.Initialize(cameraroot))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// "default" is chosen whenever it is free. Otherwise it returns the first camera node in
        /// document order whose id is not in use, and a node without an id is checked as "unknown".
        /// Null means default and every listed id are taken.
        /// </summary>
        private string ChooseCamera()
        {
            if (!Globals.m_splitters.ContainsValue("default"))
            {
                return "default";
            }
            foreach (XmlNode node in Globals.Cameras.m_root.SelectNodes("camera"))
            {
                XMLAttributes item = new XMLAttributes(node);
                string camid = item.GetString("id", "unknown");
                if (!Globals.m_splitters.ContainsValue(camid))
                {
                    return camid;
                }
            }
            return null;
        }

        /// <summary>
        /// An explicit id that is already in use fails at once, before any teardown, so the current
        /// splitter survives; an empty or null id is passed to ChooseCamera instead.
        /// </summary>
        public bool Initialise(string cameraid)
        {

            string tocheck = null;
            //if no camera in the id see what can be used
            if (cameraid != null && cameraid.Length > 0)
            {
                tocheck = cameraid;
                //camera id already used
                if (Globals.m_splitters.ContainsValue(tocheck))
                {
                    return false;
                }
            }
            else
            {
                //if its none find which one can be used
                tocheck = ChooseCamera();
                //no cameras left
                if (tocheck == null)
                {
                    MessageBox.Show(strings.NOCAMERAS, strings.NOCAMERASTITLE);
                    return false;
                }
            }

            //on the fly cleaning
            Uninitialise();

            //look up our camera in the xml
            bool bSuccess = PrepareSettings(tocheck);
            if (!bSuccess)
            {
                return false;
            }

            splitters = new SplitterWindow();
            // 
            // splitters
            // 
            splitters.Location = new System.Drawing.Point(0, 0);
            splitters.Name = "splitters";
            splitters.Size = new System.Drawing.Size(760, 452);
            splitters.Dock = DockStyle.Fill;
            splitters.TabIndex = 0;
            splitters.ReloadCamera += new SplitterWindow.ReloadCameraEventHandler(splitters_ReloadCamera);
            splitters.Visible = false;

            this.Controls.Add(this.splitters);

            //grab the new ui settings using xmlnodes
            splitters.Settings = m_lwxml.GetRoot();

            // If this fails, the hidden splitter stays in Controls and neither currentcameraid nor
            // Globals is updated.
            bSuccess = splitters.Initialise();
            if (!bSuccess)
            {
                return false;
            }
            splitters.Visible = true;

            currentcameraid = tocheck;
            Globals.AddCamera(this, tocheck);
            return true;
        }

        /// <summary>
        /// Does nothing when there is no splitter, so both Initialise and Dispose can call it in
        /// any state.
        /// </summary>
        public void Uninitialise()
        {
            if (splitters != null)
            {
                splitters.Uninitialise();
                Globals.RemoveCamera(this);
                this.Controls.Remove(splitters);
                splitters = null;
            }
        }

        /// <summary>
        /// The key arrives with the HKEY_CLASSES_ROOT\ prefix, which is stripped so the key can be
        /// opened under Registry.ClassesRoot. The Control subkey marks the class as an ActiveX
        /// control, and CodeBase under InprocServer32 records where the assembly was loaded from.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(string key)
        {
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            //open the subkey - create a subkey called control
            RegistryKey k = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            RegistryKey ctrl = k.CreateSubKey("Control");
            ctrl.Close();
            RegistryKey inprocserver32 = k.OpenSubKey("InprocServer32", true);
            inprocserver32.SetValue("CodeBase", System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            inprocserver32.Close();
            k.Close();

        }

        /// <summary>
        /// Removes what RegisterClass added; the false arguments make a missing Control subkey or
        /// CodeBase value a no-op rather than an exception.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterClass(string key)
        {
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            //open the subkey - delete the control subkey
            RegistryKey k = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            k.DeleteSubKey("Control", false);

            RegistryKey inprocserver32 = k.OpenSubKey("InprocServer32", true);
            if (inprocserver32 != null)
            {
                inprocserver32.DeleteValue("CodeBase", false);
                inprocserver32.Close();
            }
            k.Close();
        }
    }

    /// <summary>
    /// Reads layer names 0 to 255 from the InitLayers section into a dictionary keyed by number.
    /// All 256 entries are required: a missing element or LayerInitName attribute, as in a file
    /// that ends at _254_, throws inside the loop and the whole call returns null, as does a load
    /// failure. With XmlResolver null, external resources referenced by the document are not
    /// fetched.
    /// </summary>
    internal static class ADBReader
    {
        /* <PredefinedLayers>
         * <InitLayers>
         *      <_0_ LayerInitName="Background" />
         */
        public static Dictionary<int, string> loadADB(string adbFileLocation)
        {
            Dictionary<int, string> returnedList = new Dictionary<int, string>();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(adbFileLocation);

                string path;

                for (int i = 0; i <= 255; i++)
                {
                    path = String.Format(@"/Settings/PredefinedLayers/InitLayers/_{0}_", i);
                    XmlNode node = doc.SelectSingleNode(path);
                    String name = node.Attributes["LayerInitName"].Value;
                    returnedList.Add(i, name);
                }

            }
            catch (Exception)
            {
                return null;
            }
            return returnedList;

        }
    }
}
