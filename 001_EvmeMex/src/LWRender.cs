using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
namespace EvmeMex
{
	/// <summary>
	/// (Lightwave will CREATE a .NET object by calling the ClassFactory and NOT the constructor!)
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("EvmeMex.LWRender")]
	public class LWRender : ILWRender
	{

		/// <summary>
		/// Kept in a field so the timer stays referenced; an unreferenced System.Threading.Timer
		/// can be collected and stop firing.
		/// </summary>
		private System.Threading.Timer _gcTimer;

		/// <summary>
		/// Zero means no open session. CreateSession sets it, and DestroySession closes it and puts
		/// it back to zero.
		/// </summary>
		private int LWHANDLE = 0;
		private int _arcCallback = 0;

		public MaterialEditor Editor
		{
			get
			{
				return editor;
			}
		}

		public MaterialTrees Archives
		{
			get
			{
				return archives;
			}
		}

		private MaterialEditor editor = new MaterialEditor();
		private MaterialTrees archives = new MaterialTrees();
		/// <summary>
		/// Mode reused when ApplyMaterials is called with -1. It starts at 1 until a caller passes
		/// another mode.
		/// </summary>
		private int last_ApplyMaterials = 1;

		public LWRender()
		{
		}

		private static void GarbageCollect(object stateInfo)
		{
			GC.Collect();
		}

		public bool CreateMaterial(string future, string imagename, string colorname, float transparent, float xscale, float yscale, int colorref, out string newname)
		{
			IntPtr name = IntPtr.Zero;
			bool result = false;
			newname = "";

			if (imagename.Length > 0) {

				// A COLORREF maps to 0-255 channels, scaled to 0-1 below. For example 255 gives
				// 1.0 and 128 gives about 0.502.
				System.Drawing.Color color = System.Drawing.ColorTranslator.FromWin32(colorref);

				// The suffix test is case-sensitive. ".PNG", or a bare ".png" of length 4, takes
				// the SKP1 path, which also receives the transparency.
				if (imagename.Length > 4 && imagename.Substring(imagename.Length - 4) == ".png") {
					result = LWHelper.LSCreateSKP2(LWHANDLE, StringCoder.ToBase64(colorname), imagename, xscale, yscale, color.R / 255.0f, color.G / 255.0f, color.B / 255.0f, out name);
				} else {
					result = LWHelper.LSCreateSKP1(LWHANDLE, StringCoder.ToBase64(colorname), imagename, xscale, yscale, color.R / 255.0f, color.G / 255.0f, color.B / 255.0f, transparent, out name);
				}

				// the result name should match for the three different types of texture

				if (!result) {
					// On failure ReloadArchive is left untouched and newname stays empty.
					newname = "";
					return false;
				}
				{
					// The name must be copied out before its pointer is freed on the next line.
					newname = Marshal.PtrToStringAnsi(name);
					Marshal.FreeBSTR(name);
				}
			} else {
				System.Drawing.Color color = System.Drawing.ColorTranslator.FromWin32(colorref);

				result = LWHelper.LSCreateSKP0(LWHANDLE, StringCoder.ToBase64(colorname), color.R / 255.0f, color.G / 255.0f, color.B / 255.0f, transparent, out name);

				if (!result) {
					newname = "";
					return false;
				}
			
				newname = Marshal.PtrToStringAnsi(name);
				Marshal.FreeBSTR(name);
			}

			// force a material reload
			Globals.ReloadArchive = true;
			return true;
		}

		public bool CopyMaterial(string sourcefile, System.Array materials, string destfile, int options)
		{
			// Copies the materials between objects - should also copy the map files to a new folder (possibly)

			string session = null;
			// The comparison ignores case. When the destination names the session, LAOpen is given
			// null instead of the file name.
			if (destfile.ToUpper() != Globals.SESSION_NAME.ToUpper())
				session = destfile;
			int destinationobject = 0;
			int sourceobject = 0;

			// Open the scene files properly
			destinationobject = LWHelper.LAOpen(session); // could be the session

			if (destinationobject != 0) {
				sourceobject = LWHelper.LAOpen(sourcefile);
				if (sourceobject != 0) {
					
					// copy all selected models in the model tree

					string destination = String.Format("//{0}/Model materials/", destfile);
					foreach (string mat in materials) {

						string source = String.Format("//{0}/Model materials/{1}", sourcefile, mat);

						// only copy if the material does not already exist
						if (options >= 0 && options < 2) {

							string toname = String.Format("//{0}/Model materials/{1}", destfile, mat);
							System.IntPtr icon = System.IntPtr.Zero;
							bool found = LWHelper.LAFindMaterial(destinationobject, toname, out icon);
							// Freed whether or not the material was found.
							Marshal.FreeBSTR(icon);
							if (found) {

								// specific behavior to overwrite only
								if (options == 0) {
									continue;
								} else {
									LWHelper.LADelete(destinationobject, toname);
								}
							}
						}

						LWHelper.LACopy(sourceobject, source, destination, "", destinationobject);
					}
				}
			}

			// Both handles are closed even when only the destination opened. The method returns
			// true even if nothing was copied.
			if (sourceobject != 0) {
				LWHelper.LAClose(sourceobject);
				sourceobject = 0;
			}
			if (destinationobject != 0) {
				LWHelper.LAClose(destinationobject);
				destinationobject = 0;
			}

			// force a material reload
			Globals.ReloadArchive = true;
			return true;
		}

		private bool SetLanguage()
		{
			// set language, the language file is text 
			// e.g. en-AU

			if (!File.Exists(Globals.LANGUAGE_FILE)) {
				return true;
			}
			try {
				string[] language = File.ReadAllLines(Globals.LANGUAGE_FILE);
				// Only the first line is read. An empty file or an unknown culture name throws, is
				// caught, and fails initialisation. A missing file keeps the default culture.
				CultureInfo cultureInfo = new CultureInfo(language[0]);
				Thread.CurrentThread.CurrentCulture = cultureInfo;
				Thread.CurrentThread.CurrentUICulture = cultureInfo;
			} catch (Exception) {
			    return false;
			}

			return true;
		}

	    private void LoadGlobalSettings()
		{
			// global settings
			XMLAttributes settings = new XMLAttributes(Globals.DefaultXML.GetRoot().SelectSingleNode("globalsettings"));
			// The decimal setting is truncated to int, so 1500.9 becomes 1500.
			Globals.RENDERTIMER = (int)settings.GetDecimal("rendertimer", 1000);
			Globals.LOADTHUMBNAILS = settings.GetBoolean("loadthumbnails", true);
		}

		// Called and loaded on startup

		public bool Initialise(string folder, bool advancedLicense)
		{
			if (folder == null)
				return false;

			// Set before any check, so it stays set even when initialisation fails.
			Globals.RenderController = this;

			bool success = Globals.Initialise(folder, advancedLicense);
			if (!success)
				return false;

			success = SetLanguage();
			if (!success)
				return false;

			try {
				if (!LWHelper.InitLW(Globals.SMDATA_DIR)) {
					MessageBox.Show(strings.FAILINIT);
					return false;
				}
			} catch (Exception err) {
				MessageBox.Show(strings.FAILLOAD + err.Message);
				return false;
			}

			success = Globals.DefaultXML.InitialiseDefaults(Globals.DEFAULTS_FILE);
			if (!success)
				return false;

			// Must follow InitialiseDefaults, since it reads Globals.DefaultXML.
			LoadGlobalSettings();

			success = Globals.ThumbList.Load();
			if (!success)
				return false;

			// material editor
			success = editor.Initialise();
			if (!success)
				return false;

			// thumbnail objects are loaded for the model panel
			Globals.LWLGA = LWLGA.LGAOpen(Globals.LGA_DIR + "thumbgeometry.lga", true);
			
			success = LWLGA.LGASetSize(Globals.LWLGA, 128, 128);
			if (!success)
				return false;

			// GC Collect every 10s to reduce normal memory footprint
			_gcTimer = new System.Threading.Timer(GarbageCollect, null, 10000, 10000);

			//finished
			return true;
		}

		public bool SaveSession()
		{
			// for resetting cameras we need to close Lightwave (otherwise these images remain open).
			// so we need to save the cameras and positions which will be done when we manually make a resave and under all other situations
			bool success = Globals.Cameras.SaveFile(Globals.CAMERAMANAGER_FILE);
			if (!success)
				return false;

			// save the lightwave scene
			success = LWHelper.LSSave(LWHANDLE);
			if (!success)
				return false;

			return true;
		}

		private void DestroyCameras()
		{
			// uninitialise all cameras
			List<LWRenderWindow> tempList = new List<LWRenderWindow>(Globals.m_splitters.Keys);
			// The loop walks a copy of the keys, so it stays valid if Uninitialise changes
			// m_splitters.
			foreach ( LWRenderWindow window in tempList)
			{
				window.Uninitialise();
			}
		}

		// Called at shutdown, not to save anything but to simply clean up and get rid of
		// files that don't want reloading, the temp session mainly or at the moment when THis object is unloaded
		public bool DestroySession()
		{
			// destroy all cameras
			DestroyCameras();

			// all preview models are destroyed
			archives.Uninitialise();

			// DestroySession can be called with no open session, and calling it twice is harmless.
			if (LWHANDLE != 0) {
				LWHelper.LSClose(LWHANDLE);
				LWHANDLE = 0;
			}
			
			// Last check!
			Globals.SESSION_NAME = null;
			
			return true;
		}

		public bool SetArcCallback(int arcCallback)
		{
			// pass the arcCallback to our container object
			_arcCallback = arcCallback; 
			return true;
		}

		public bool UnInitialise()
		{
			if (LWHANDLE != 0) {
				// Cameras and archives are only torn down here when a session is open.
				DestroySession();
			}

			editor.Uninitialise();
			// close the lga
			if (Globals.LWLGA != 0) {
				LWLGA.LGAClose(Globals.LWLGA);
				Globals.LWLGA = 0;
			}

			try {
				LWHelper.UninitLW();
			} catch (Exception) {
				return false;
			}
			return true;
		}

		public bool CreateSession(string sessionfile)
		{
			// This uses the array of files
			DestroySession();

			bool success = Globals.InitialiseSession(sessionfile);
			if (!success)
				return false;

			// cameras can reset their position
			success = Globals.Cameras.Initialise();
			if (!success)
				return false;

			// create a new session (or open?)
			LWHANDLE = LWHelper.LSOpen(Globals.SESSION_NAME, Globals.SYSTEMSETTINGS_FILE);

			if (LWHANDLE == 0) {
				return false;
			}

			// material archives loaded - should be after camera initialisation as these are parented to the cameras
			success = archives.Initialise();
			if (!success)
				return false;

			return true;
		}

		public unsafe void AddGeometry(int parentid, void* geom, void* attribs)
		{
			LWHelper.LSAddGeometry(LWHANDLE, parentid, geom, attribs);
		}

		public bool ResetGeometry()
		{
			bool result = LWHelper.LSResetGeometry(LWHANDLE);

			return result;
		}

		public bool StartGroupOperation()
		{
			// allow for multiple updates
			return true;
		}

		/// <summary>
		/// Render windows are refreshed once here, not per update.
		/// </summary>
		public bool EndGroupOperation()
		{
			Globals.RefreshAllRenderWindows();
			return true;
		}

		public void RemoveGeometry(int parentid)
		{
			LWHelper.LSRemoveGeometry(LWHANDLE,parentid);
		}

#pragma warning disable 618

		/// <summary>
		/// Warning 618 (use of obsolete members) is suppressed for these two members.
		/// </summary>
		public bool GetSettings(out string settings)
		{
			// unused, dlls are not serialised along with the scene
			settings = "";
			return false;
		}

		public bool SetSettings(string settings)
		{
			// unused, dlls are not serialised along with the scene
			return false;
		}

#pragma warning restore 618

		public bool AssignMaterial(int id, string name, bool castShadow)
		{
			// _arcCallback is zero unless SetArcCallback was called.
			return LWHelper.LSAssignMaterial(LWHANDLE, id, name, castShadow, _arcCallback);
		}

        public bool ModelMaterialChanged(string name, bool castShadow, int color, int layer)
        {
            if (!LWHelper.LSModelMaterialChanged(LWHANDLE, name, castShadow, color, layer))
            {
                return false;
            }
            return true;
        }

		public bool ApplyMaterials(int mode)
		{
			if (mode != -1)
				last_ApplyMaterials = mode;
			return LWHelper.LSApplyMaterials(LWHANDLE, last_ApplyMaterials );
		}

		#region lighwave registration methods

		[ComRegisterFunction()]
			public static void RegisterClass( string key )
		{
			// Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
			StringBuilder sb = new StringBuilder( key );
			// Removes the prefix wherever it occurs in the key.
			sb.Replace( @"HKEY_CLASSES_ROOT\", "" );

			// Open the CLSID\{guid} key for write access
			RegistryKey k = Registry.ClassesRoot.OpenSubKey( sb.ToString(), true );

			// And create the 'Control' sub key
			RegistryKey ctrl = k.CreateSubKey("Control");
			// The Control subkey marks the class as an ActiveX control.
			ctrl.Close();

			RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32",true);
			// CodeBase lets the runtime load the assembly from its file path.
			inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase );
			inprocServer32.Close();
			k.Close();
		}
		[ComUnregisterFunction()]
			public static void UnregisterClass( string key )
		{
			// Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
			StringBuilder sb = new StringBuilder( key );
			sb.Replace( @"HKEY_CLASSES_ROOT\", "" );

			// Open HKCR\CLSID\{guid} for write access
			RegistryKey k = Registry.ClassesRoot.OpenSubKey( sb.ToString(), true );

			// Delete the 'Control' subkey
			k.DeleteSubKey("Control",false);

			RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32",true);
			inprocServer32.DeleteValue("CodeBase",false);
			inprocServer32.Close();

			k.Close();
		}

		#endregion
	}
}
