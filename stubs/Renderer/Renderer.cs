// Stand-in for the native renderer that EvmeMex drives through LWHelper and LWLGA (scene view, material
// preview, thumbnails, sessions, material archives). A renderer is not rebuilt here: handles are counters,
// every setting is kept per handle and read back, images are blank, callbacks report "finished" (101) at once,
// and the material archives are a small XML store in the file given (the session's is written by LSSave).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    public enum SVRenderType { SV_RENDER_PREVIEW, SV_RENDER_FULLRENDER }
    public enum SVCustomizeProductionStyle { SV_CUSTOMIZE_PRODUCTION_STYLE_NONE }
    public enum AXMaterialMode { AX_SCENE = 1, AX_PROPERTY_GRID = 2, AX_PREVIEW = 3 }
    public enum SVSaveImageType { SV_SAVE_JPEG, SV_SAVE_TIFF, SV_SAVE_TARGA, SV_SAVE_BMP, SV_SAVE_PNG }
    public enum SV_REFRESH_ENUM { REFRESH_RENDER = 2 }

    public static class LWHelper
    {
        public delegate void MERenderCallback(double percent);
        public delegate void SVRenderCallback(double percent);

        const double Finished = 101;
        static int _lastHandle;
        static readonly Dictionary<int, Dictionary<string, object[]>> _settings = new Dictionary<int, Dictionary<string, object[]>>();
        static readonly Dictionary<int, Dictionary<int, int>> _geometry = new Dictionary<int, Dictionary<int, int>>();
        static readonly Dictionary<int, Delegate> _callbacks = new Dictionary<int, Delegate>();
        static readonly Dictionary<int, Archive> _archives = new Dictionary<int, Archive>();

        internal static int NewHandle() { return ++_lastHandle; }

        internal static bool Record(int h, string name, params object[] values)
        {
            if (!_settings.ContainsKey(h)) _settings[h] = new Dictionary<string, object[]>();
            _settings[h][name] = values;
            return true;
        }

        /// <summary>The values last passed to a call on a handle (without the handle), or null.</summary>
        public static object[] Recorded(int h, string name)
        {
            Dictionary<string, object[]> calls;
            object[] values;
            return _settings.TryGetValue(h, out calls) && calls.TryGetValue(name, out values) ? values : null;
        }

        /// <summary>How many geometry pieces a session holds under a parent id.</summary>
        public static int GeometryCount(int h, int parentId)
        {
            Dictionary<int, int> counts;
            int n;
            return _geometry.TryGetValue(h, out counts) && counts.TryGetValue(parentId, out n) ? n : 0;
        }

        /// <summary>An ANSI string handed out as a BSTR, which the callers free with Marshal.FreeBSTR.</summary>
        internal static IntPtr Bstr(string s)
        {
            byte[] bytes = Encoding.Default.GetBytes(s ?? "");
            IntPtr p = Marshal.AllocHGlobal(4 + bytes.Length + 1);
            Marshal.WriteInt32(p, bytes.Length);
            Marshal.Copy(bytes, 0, p + 4, bytes.Length);
            Marshal.WriteByte(p + 4 + bytes.Length, 0);
            return p + 4;
        }

        /// <summary>A blank image handed out as an HBITMAP; DeleteObject frees it.</summary>
        internal static IntPtr BlankHbitmap(int width, int height)
        {
            using (var bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1)))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
                return bitmap.GetHbitmap();
            }
        }

        [DllImport("gdiplus.dll")]
        static extern int GdipDisposeImage(IntPtr image);

        public static void DeleteObject(IntPtr hbitmap) { if (hbitmap != IntPtr.Zero) GdipDisposeImage(hbitmap); }

        public static bool InitLW(string smdataDir) { return Directory.Exists(smdataDir); }
        public static void UninitLW() { }
        public static void LWWaitForRender() { }

        // Sessions and geometry
        public static int LSOpen(string sessionLwa, string settingsLwa) { int h = NewHandle(); Record(h, "LSOpen", sessionLwa, settingsLwa); _geometry[h] = new Dictionary<int, int>(); Archive.OpenSession(sessionLwa); return h; }
        public static void LSClose(int h) { _geometry.Remove(h); _settings.Remove(h); }
        public static unsafe void LSAddGeometry(int h, int parentId, void* geometry, void* attributes)
        {
            Dictionary<int, int> counts = _geometry[h];
            counts[parentId] = GeometryCount(h, parentId) + 1;
        }
        public static void LSRemoveGeometry(int h, int parentId) { _geometry[h].Remove(parentId); }
        public static bool LSResetGeometry(int h) { _geometry[h].Clear(); return true; }
        public static bool LSCreateSKP0(int h, string name, float r, float g, float b, float transparency, out IntPtr newName) { Record(h, "LSCreateSKP0", name, r, g, b, transparency); return Create(name, r, g, b, null, out newName); }
        public static bool LSCreateSKP1(int h, string name, string image, float xs, float ys, float r, float g, float b, float transparency, out IntPtr newName) { Record(h, "LSCreateSKP1", name, image, xs, ys, r, g, b, transparency); return Create(name, r, g, b, image, out newName); }
        public static bool LSCreateSKP2(int h, string name, string png, float xs, float ys, float r, float g, float b, out IntPtr newName) { Record(h, "LSCreateSKP2", name, png, xs, ys, r, g, b); return Create(name, r, g, b, png, out newName); }

        /// <summary>Puts a material of the host's colour (and image) into the session's model materials.</summary>
        static bool Create(string name, float r, float g, float b, string image, out IntPtr newName)
        {
            string texture = image == null ? "" : string.Format("<control type=\"imageselector\" label=\"Texture\"><lw parameter=\"9\" value=\"{0}\" /></control>", System.Security.SecurityElement.Escape(image));
            Archive.Open(null).Add("Model materials/", name, string.Format(CultureInfo.InvariantCulture,
                "<material category=\"General\" name=\"{0}\" id=\"hostmaterial\" version=\"1.0.1\" scale=\"1\"><controlpanel cols=\"1\" border=\"false\"><control type=\"color\" label=\"Colour\"><lw parameter=\"1\" R=\"{1}\" G=\"{2}\" B=\"{3}\" /></control>{4}</controlpanel></material>",
                name, r, g, b, texture));
            newName = Bstr(name);
            return true;
        }

        // Views, the material preview and their refreshes
        public static int SVOpen(string settingsLwa, IntPtr hwnd, string outPath, string outName, string outExt) { int h = NewHandle(); Record(h, "SVOpen", settingsLwa, hwnd, outPath, outName, outExt); return h; }
        public static void SVClose(int h) { _settings.Remove(h); _callbacks.Remove(h); }
        public static int MEOpen(string geometryLga, IntPtr hwnd) { int h = NewHandle(); Record(h, "MEOpen", geometryLga, hwnd); return h; }
        public static void MEClose(int h) { _settings.Remove(h); _callbacks.Remove(h); }
        public static void MESetRenderCallback(int h, long callback) { _callbacks[h] = Marshal.GetDelegateForFunctionPointer(new IntPtr(callback), typeof(MERenderCallback)); }
        public static bool SVSetRenderCallback(int h, long callback) { _callbacks[h] = Marshal.GetDelegateForFunctionPointer(new IntPtr(callback), typeof(SVRenderCallback)); return true; }
        static void Finish(int h) { Delegate callback; if (_callbacks.TryGetValue(h, out callback)) callback.DynamicInvoke(Finished); }
        public static void MERefresh(int h, int mode) { Record(h, "MERefresh", mode); Finish(h); }
        public static void SVRefresh(int h, int type) { Record(h, "SVRefresh", type); Finish(h); }

        public static bool MEGetBackingImage2(int h, out IntPtr hbitmap)
        {
            Control window = Control.FromHandle((IntPtr)Recorded(h, "MEOpen")[1]);
            hbitmap = window == null ? BlankHbitmap(128, 128) : BlankHbitmap(window.Width, window.Height);
            return true;
        }

        /// <summary>Writes a blank image of the frame size to base + the type's extension.</summary>
        public static bool SVSaveBackingImage(int h, int type, int subType, string baseName)
        {
            object[] size = Recorded(h, "SVSize2");
            int width = size == null ? 640 : (int)size[2], height = size == null ? 480 : (int)size[3];
            string[] extensions = { ".jpg", ".tif", ".tga", ".bmp", ".png" };
            ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Tiff, null, ImageFormat.Bmp, ImageFormat.Png };
            string file = baseName + extensions[type];
            if (formats[type] == null)
            {
                // Targa has no GDI+ encoder: an uncompressed image, white, of 24 bits or (sub-type 1) 32 bits with 8 of alpha.
                int depth = subType == 1 ? 4 : 3;
                var tga = new byte[18 + width * height * depth];
                tga[2] = 2; tga[12] = (byte)width; tga[13] = (byte)(width >> 8); tga[14] = (byte)height; tga[15] = (byte)(height >> 8); tga[16] = (byte)(depth * 8);
                if (depth == 4) tga[17] = 8;
                for (int i = 18; i < tga.Length; i++) tga[i] = 255;
                File.WriteAllBytes(file, tga);
                return true;
            }
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
                // The native image library maps no backslashes in a path.
                bitmap.Save(file.Replace('\\', '/'), formats[type]);
            }
            return true;
        }

        // Material parameters: each set is kept under its parameter id and read back by the gets.
        /// <summary>Opens a material of an archive (the session's when lwaFile is null): its parameters take the values its template holds.</summary>
        public static bool MELoad(int h, string lwaFile, string materialPath)
        {
            XmlElement material = Archive.Open(lwaFile).Material(materialPath);
            if (material == null) return false;
            // A new material starts with none of the last one's values.
            object[] window = Recorded(h, "MEOpen");
            _settings.Remove(h);
            Record(h, "MEOpen", window);
            Record(h, "MELoad", lwaFile, materialPath);
            var template = new XmlDocument();
            template.LoadXml(material.GetAttribute("template"));
            foreach (XmlElement lw in template.SelectNodes("//lw[@parameter]"))
            {
                int p;
                if (!int.TryParse(lw.GetAttribute("parameter"), out p)) continue;
                // An option list holds one value per position: the control's "selected" one (1-based) is loaded.
                string selected = ((XmlElement)lw.ParentNode).GetAttribute("selected");
                string key = lw.HasAttribute("value") ? "value" : "value" + (selected == "" ? "1" : selected);
                string type = lw.GetAttribute("datatype"), value = lw.GetAttribute(key);
                if (lw.HasAttribute("R")) Record(h, "RGB" + p, Number(lw, "R"), Number(lw, "G"), Number(lw, "B"));
                else if (lw.HasAttribute("X")) Record(h, "XYZ" + p, Number(lw, "X"), Number(lw, "Y"), Number(lw, "Z"));
                else if (value == "true" || value == "false") Record(h, "BOOL" + p, value == "true" ? 1 : 0);
                else if (type == "int" || ((XmlElement)lw.ParentNode).GetAttribute("type") == "dropdown") Record(h, "Int" + p, (int)Number(lw, key));
                else if (type == "float") Record(h, "Float" + p, Number(lw, key));
                else Record(h, "String" + p, value);
            }
            XmlElement root = template.DocumentElement;
            if (root.HasAttribute("scale")) Record(h, "Scale0", (double)Number(root, "scale"));
            return true;
        }

        static float Number(XmlElement element, string name)
        {
            float value;
            float.TryParse(element.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// Stores the material that MELoad opened: its template (the one last set by MESetTemplate) with
        /// the values now set on the handle written into it, where MELoad reads them again.
        /// </summary>
        public static bool MESave(int h)
        {
            object[] loaded = Recorded(h, "MELoad"), template = Recorded(h, "MESetTemplate");
            if (loaded == null) return false;
            string path = (string)loaded[1];
            Archive archive = Archive.Open((string)loaded[0]);
            string xml = template != null ? (string)template[0] : archive.Material(path).GetAttribute("template");
            archive.Add(path.Substring(0, path.LastIndexOf('/') + 1), path.Substring(path.LastIndexOf('/') + 1), WithValues(h, xml));
            MESetDirty(h, false);
            return true;
        }

        /// <summary>A template with the parameter values set on a handle written into its lw nodes.</summary>
        static string WithValues(int h, string templateXml)
        {
            var template = new XmlDocument();
            template.LoadXml(templateXml);
            foreach (XmlElement lw in template.SelectNodes("//lw[@parameter]"))
            {
                int p;
                object[] v;
                if (!int.TryParse(lw.GetAttribute("parameter"), out p)) continue;
                if ((v = Recorded(h, "RGB" + p)) != null) Write(lw, "R", v[0], "G", v[1], "B", v[2]);
                else if ((v = Recorded(h, "XYZ" + p)) != null) Write(lw, "X", v[0], "Y", v[1], "Z", v[2]);
                else if ((v = Recorded(h, "BOOL" + p)) != null) lw.SetAttribute("value", (int)v[0] != 0 ? "true" : "false");
                else if ((v = Recorded(h, "Int" + p) ?? Recorded(h, "Float" + p) ?? Recorded(h, "String" + p)) == null) continue;
                else if (lw.HasAttribute("value")) Write(lw, "value", v[0]);
                else
                {
                    // An option list: the position whose value is the one set becomes the selected one.
                    for (int k = 1; lw.HasAttribute("value" + k); k++)
                        if (Same(lw.GetAttribute("value" + k), v[0])) ((XmlElement)lw.ParentNode).SetAttribute("selected", k.ToString());
                }
            }
            object[] scale = Recorded(h, "Scale0");
            if (scale != null) Write(template.DocumentElement, "scale", scale[0]);
            return template.OuterXml;
        }

        static void Write(XmlElement element, params object[] namesAndValues)
        {
            for (int i = 0; i < namesAndValues.Length; i += 2)
                element.SetAttribute((string)namesAndValues[i], Convert.ToString(namesAndValues[i + 1], CultureInfo.InvariantCulture));
        }

        static bool Same(string text, object value)
        {
            float number;
            return value is string ? text == (string)value
                : float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && number == Convert.ToSingle(value);
        }
        public static bool MEGetDirty(int h) { object[] dirty = Recorded(h, "MESetDirty"); return dirty != null && (bool)dirty[0]; }
        public static void MESetDirty(int h, bool dirty) { Record(h, "MESetDirty", dirty); }
        public static bool MEClone(int h, string lwaFile, string folderPath, string name, string templateXml)
        {
            Archive.Open(lwaFile).Add(folderPath, name, WithValues(h, templateXml));
            return true;
        }
        static bool Set(int h, string kind, int p, params object[] values) { MESetDirty(h, true); return Record(h, kind + p, values); }
        static object[] Get(int h, string kind, int p, int count) { return Recorded(h, kind + p) ?? new object[count]; }
        public static bool MESetRGB(int h, int p, float r, float g, float b) { return Set(h, "RGB", p, r, g, b); }
        public static bool MEGetRGB(int h, int p, out float r, out float g, out float b) { object[] v = Get(h, "RGB", p, 3); r = (float)(v[0] ?? 0f); g = (float)(v[1] ?? 0f); b = (float)(v[2] ?? 0f); return v[0] != null; }
        public static bool MESetXYZPoint(int h, int p, float x, float y, float z) { return Set(h, "XYZ", p, x, y, z); }
        public static bool MESetXYZVector(int h, int p, float x, float y, float z) { return Set(h, "XYZ", p, x, y, z); }
        public static bool MEGetXYZ(int h, int p, out float x, out float y, out float z) { object[] v = Get(h, "XYZ", p, 3); x = (float)(v[0] ?? 0f); y = (float)(v[1] ?? 0f); z = (float)(v[2] ?? 0f); return v[0] != null; }
        public static bool MESetFloat(int h, int p, float value) { return Set(h, "Float", p, value); }
        public static bool MEGetFloat(int h, int p, out float value) { object[] v = Get(h, "Float", p, 1); value = (float)(v[0] ?? 0f); return v[0] != null; }
        public static bool MESetInt(int h, int p, int value) { return Set(h, "Int", p, value); }
        public static bool MEGetInt(int h, int p, out int value) { object[] v = Get(h, "Int", p, 1); value = (int)(v[0] ?? 0); return v[0] != null; }
        public static bool MESetBOOL(int h, int p, int value) { return Set(h, "BOOL", p, value); }
        public static bool MEGetBOOL(int h, int p, out int value) { object[] v = Get(h, "BOOL", p, 1); value = (int)(v[0] ?? 0); return v[0] != null; }
        public static bool MESetString(int h, int p, string value) { return Set(h, "String", p, value); }
        public static bool MEGetString(int h, int p, out IntPtr value) { object[] v = Get(h, "String", p, 1); value = v[0] == null ? IntPtr.Zero : Bstr((string)v[0]); return v[0] != null; }
        public static bool MESetScale(int h, double value) { return Set(h, "Scale", 0, value); }
        public static bool MEGetScale(int h, out double value) { object[] v = Get(h, "Scale", 0, 1); value = (double)(v[0] ?? 1.0); return v[0] != null; }

        // Material archives
        public static int LAOpen(string lwaPath) { int h = NewHandle(); _archives[h] = Archive.Open(lwaPath); return h; }
        public static void LAClose(int h) { _archives.Remove(h); }
        public static bool LAGetFirstFolder(int h) { return _archives[h].FirstFolder(); }
        public static bool LAGetNextFolder(int h, out IntPtr name, out IntPtr path) { return _archives[h].NextFolder(out name, out path); }
        public static bool LAGetFirstMaterial(int h, string folderPath) { return _archives[h].FirstMaterial(folderPath); }
        public static bool LAGetNextMaterial(int h, out IntPtr name, out IntPtr path, out IntPtr templateXml) { return _archives[h].NextMaterial(out name, out path, out templateXml); }
        public static bool LAGetMaterial(int h, string slotPath, out IntPtr name, out IntPtr templateXml) { return _archives[h].SlotMaterial(slotPath, out name, out templateXml); }
        public static bool LAFindMaterial(int h, string path, out IntPtr templateXml) { return _archives[h].Find(path, out templateXml); }
        public static bool LAFindFolder(int h, string name) { return _archives[h].Folder(name) != null; }
        public static bool LACreateFolder(int h, string name) { return _archives[h].CreateFolder(name); }
        public static bool LADeleteFolder(int h, string name) { return _archives[h].DeleteFolder(name); }
        public static bool LARenameFolder(int h, string oldName, string newName) { return _archives[h].RenameFolder(oldName, newName); }
        public static bool LADelete(int h, string materialPath) { return _archives[h].Delete(materialPath); }
        public static bool LARename(int h, string materialPath, string newName) { return _archives[h].Rename(materialPath, newName); }
        public static bool LACopy(int sourceHandle, string sourcePath, string destinationFolder, string newName, int destinationHandle)
        {
            XmlElement material = _archives[sourceHandle].Material(sourcePath);
            if (material == null) return false;
            string name = string.IsNullOrEmpty(newName) ? material.GetAttribute("name") : newName;
            _archives[destinationHandle].Add(destinationFolder, name, material.GetAttribute("template"));
            return true;
        }
        public static bool LAGetTranslations(int h, out IntPtr translations) { string t = _archives[h].Translations; translations = t == "" ? IntPtr.Zero : Bstr(t); return t != ""; }
        public static bool LASetTranslations(int h, string translations) { _archives[h].Translations = translations; return true; }

        // Every other call only sets a value on a handle: it is kept for Recorded and succeeds.
        public static bool LSApplyMaterials(int a0, int a1) { return Record(a0, "LSApplyMaterials", a1); }
        public static bool LSAssignMaterial(int a0, int a1, string a2, bool a3, int a4) { return Record(a0, "LSAssignMaterial", a1, a2, a3, a4); }
        public static bool LSModelMaterialChanged(int a0, string a1, bool a2, int a3, int a4) { return Record(a0, "LSModelMaterialChanged", a1, a2, a3, a4); }
        public static bool LSSave(int a0) { Archive.Open(null).Write(); return Record(a0, "LSSave"); }
        public static bool MEApplyShaders(int a0, string a1, string a2, bool a3, bool a4, bool a5, bool a6, bool a7) { return Record(a0, "MEApplyShaders", a1, a2, a3, a4, a5, a6, a7); }
        public static bool SVSetActiveRenderStyle(int a0, int a1) { return Record(a0, "SVSetActiveRenderStyle", a1); }
        public static bool SVSetAutoRenderStyle(int a0, int a1) { return Record(a0, "SVSetAutoRenderStyle", a1); }
        public static bool SVSetBGColColor(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGColColor", a1, a2, a3); }
        public static bool SVSetBGHDRIFile(int a0, string a1) { return Record(a0, "SVSetBGHDRIFile", a1); }
        public static bool SVSetBGHDRITwist(int a0, double a1) { return Record(a0, "SVSetBGHDRITwist", a1); }
        public static bool SVSetBGHorGround(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorGround", a1, a2, a3); }
        public static bool SVSetBGHorGroundRefl(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorGroundRefl", a1, a2, a3); }
        public static bool SVSetBGHorHorizonBlend(int a0, float a1) { return Record(a0, "SVSetBGHorHorizonBlend", a1); }
        public static bool SVSetBGHorHorizonGround(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorHorizonGround", a1, a2, a3); }
        public static bool SVSetBGHorHorizonGroundRefl(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorHorizonGroundRefl", a1, a2, a3); }
        public static bool SVSetBGHorHorizonSky(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorHorizonSky", a1, a2, a3); }
        public static bool SVSetBGHorHorizonSkyRefl(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorHorizonSkyRefl", a1, a2, a3); }
        public static bool SVSetBGHorSky(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorSky", a1, a2, a3); }
        public static bool SVSetBGHorSkyRefl(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGHorSkyRefl", a1, a2, a3); }
        public static bool SVSetBGImageBorder(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetBGImageBorder", a1, a2, a3); }
        public static bool SVSetBGImageFile(int a0, string a1) { return Record(a0, "SVSetBGImageFile", a1); }
        public static bool SVSetBGType(int a0, int a1) { return Record(a0, "SVSetBGType", a1); }
        public static bool SVSetBounceGatherType(int a0, int a1) { return Record(a0, "SVSetBounceGatherType", a1); }
        public static bool SVSetCameraParameters(int a0, float a1, float a2, float a3, float a4, float a5, float a6, double a7, float a8, float a9, float a10) { return Record(a0, "SVSetCameraParameters", a1, a2, a3, a4, a5, a6, a7, a8, a9, a10); }
        public static bool SVSetCameraRoll(int a0, double a1) { return Record(a0, "SVSetCameraRoll", a1); }
        public static bool SVSetFGFogColor(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetFGFogColor", a1, a2, a3); }
        public static bool SVSetFGFogDistance(int a0, float a1) { return Record(a0, "SVSetFGFogDistance", a1); }
        public static bool SVSetFGFogGroundAbsoluteZ(int a0, float a1) { return Record(a0, "SVSetFGFogGroundAbsoluteZ", a1); }
        public static bool SVSetFGFogGroundColor(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetFGFogGroundColor", a1, a2, a3); }
        public static bool SVSetFGFogGroundHeight(int a0, float a1) { return Record(a0, "SVSetFGFogGroundHeight", a1); }
        public static bool SVSetFGFogGroundIgnoreBG(int a0, bool a1) { return Record(a0, "SVSetFGFogGroundIgnoreBG", a1); }
        public static bool SVSetFGFogGroundMaxDensity(int a0, float a1) { return Record(a0, "SVSetFGFogGroundMaxDensity", a1); }
        public static bool SVSetFGFogIgnoreBG(int a0, bool a1) { return Record(a0, "SVSetFGFogIgnoreBG", a1); }
        public static bool SVSetFGFogImageFile(int a0, string a1) { return Record(a0, "SVSetFGFogImageFile", a1); }
        public static bool SVSetFGFogImageInvertMask(int a0, bool a1) { return Record(a0, "SVSetFGFogImageInvertMask", a1); }
        public static bool SVSetFGFogImageMaskFile(int a0, string a1) { return Record(a0, "SVSetFGFogImageMaskFile", a1); }
        public static bool SVSetFGFogLightDensity(int a0, float a1) { return Record(a0, "SVSetFGFogLightDensity", a1); }
        public static bool SVSetFGFogMaxDensity(int a0, float a1) { return Record(a0, "SVSetFGFogMaxDensity", a1); }
        public static bool SVSetFGType(int a0, int a1) { return Record(a0, "SVSetFGType", a1); }
        public static bool SVSetFgFogImageOffsetX(int a0, float a1) { return Record(a0, "SVSetFgFogImageOffsetX", a1); }
        public static bool SVSetFgFogImageOffsetY(int a0, float a1) { return Record(a0, "SVSetFgFogImageOffsetY", a1); }
        public static bool SVSetFgFogImageUseAlpha(int a0, bool a1) { return Record(a0, "SVSetFgFogImageUseAlpha", a1); }
        public static bool SVSetLightAmbient(int a0, bool a1) { return Record(a0, "SVSetLightAmbient", a1); }
        public static bool SVSetLightAmbientColor(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetLightAmbientColor", a1, a2, a3); }
        public static bool SVSetLightAmbientIntensity(int a0, float a1) { return Record(a0, "SVSetLightAmbientIntensity", a1); }
        public static bool SVSetLightEye(int a0, bool a1) { return Record(a0, "SVSetLightEye", a1); }
        public static bool SVSetLightEyeColor(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetLightEyeColor", a1, a2, a3); }
        public static bool SVSetLightEyeIntensity(int a0, float a1) { return Record(a0, "SVSetLightEyeIntensity", a1); }
        public static bool SVSetLightSkyHDRI(int a0, bool a1) { return Record(a0, "SVSetLightSkyHDRI", a1); }
        public static bool SVSetLightSkyIntensity(int a0, float a1) { return Record(a0, "SVSetLightSkyIntensity", a1); }
        public static bool SVSetLightSkyNumberOfSamples(int a0, int a1) { return Record(a0, "SVSetLightSkyNumberOfSamples", a1); }
        public static bool SVSetLightSkyShadow(int a0, bool a1) { return Record(a0, "SVSetLightSkyShadow", a1); }
        public static bool SVSetLightSkyTwist(int a0, float a1) { return Record(a0, "SVSetLightSkyTwist", a1); }
        public static bool SVSetLightSun(int a0, bool a1) { return Record(a0, "SVSetLightSun", a1); }
        public static bool SVSetLightSunAltitude(int a0, float a1) { return Record(a0, "SVSetLightSunAltitude", a1); }
        public static bool SVSetLightSunAzimuth(int a0, float a1) { return Record(a0, "SVSetLightSunAzimuth", a1); }
        public static bool SVSetLightSunAzimuthCR(int a0, float a1) { return Record(a0, "SVSetLightSunAzimuthCR", a1); }
        public static bool SVSetLightSunColor(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetLightSunColor", a1, a2, a3); }
        public static bool SVSetLightSunIntensity(int a0, float a1) { return Record(a0, "SVSetLightSunIntensity", a1); }
        public static bool SVSetLightSunLatitude(int a0, float a1) { return Record(a0, "SVSetLightSunLatitude", a1); }
        public static bool SVSetLightSunLongitude(int a0, float a1) { return Record(a0, "SVSetLightSunLongitude", a1); }
        public static bool SVSetLightSunMode(int a0, int a1, bool a2) { return Record(a0, "SVSetLightSunMode", a1, a2); }
        public static bool SVSetLightSunNorth(int a0, float a1) { return Record(a0, "SVSetLightSunNorth", a1); }
        public static bool SVSetLightSunShadow(int a0, bool a1) { return Record(a0, "SVSetLightSunShadow", a1); }
        public static bool SVSetLightSunTime(int a0, int a1, int a2, int a3, int a4, int a5, int a6, int a7) { return Record(a0, "SVSetLightSunTime", a1, a2, a3, a4, a5, a6, a7); }
        public static bool SVSetLightUseAlsoForBackground(int a0, int a1, int a2) { return Record(a0, "SVSetLightUseAlsoForBackground", a1, a2); }
        public static bool SVSetLightWeatherType(int a0, int a1, int a2, bool a3) { return Record(a0, "SVSetLightWeatherType", a1, a2, a3); }
        public static bool SVSetQualityAmbientIntensity(int a0, float a1) { return Record(a0, "SVSetQualityAmbientIntensity", a1); }
        public static bool SVSetQualityLight(int a0, int a1) { return Record(a0, "SVSetQualityLight", a1); }
        public static bool SVSetQualityMaterialBlurType(int a0, int a1) { return Record(a0, "SVSetQualityMaterialBlurType", a1); }
        public static bool SVSetQualityModelSize(int a0, int a1) { return Record(a0, "SVSetQualityModelSize", a1); }
        public static bool SVSetRTLightIntensity(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetRTLightIntensity", a1, a2, a3); }
        public static bool SVSetRTLightMultipliers(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetRTLightMultipliers", a1, a2, a3); }
        public static bool SVSetRealtimeLight(int a0, bool a1, bool a2, bool a3, bool a4, int a5) { return Record(a0, "SVSetRealtimeLight", a1, a2, a3, a4, a5); }
        public static bool SVSetRealtimeLight_v2(int a0, bool a1, bool a2, bool a3, bool a4) { return Record(a0, "SVSetRealtimeLight_v2", a1, a2, a3, a4); }
        public static bool SVSetStandardRenderStyle(int a0, int a1) { return Record(a0, "SVSetStandardRenderStyle", a1); }
        public static bool SVSetStyleCartoon(int a0, float a1, float a2, float a3, int a4) { return Record(a0, "SVSetStyleCartoon", a1, a2, a3, a4); }
        public static bool SVSetStyleContour(int a0, bool a1, float a2, float a3, float a4, float a5, float a6) { return Record(a0, "SVSetStyleContour", a1, a2, a3, a4, a5, a6); }
        public static bool SVSetStyleHandDrawn(int a0, float a1, float a2, float a3, float a4, float a5, float a6, float a7) { return Record(a0, "SVSetStyleHandDrawn", a1, a2, a3, a4, a5, a6, a7); }
        public static bool SVSetStyleHatch(int a0, float a1, float a2, float a3, float a4, float a5, float a6, float a7, bool a8) { return Record(a0, "SVSetStyleHatch", a1, a2, a3, a4, a5, a6, a7, a8); }
        public static bool SVSetStyleInkPrint(int a0, float a1, float a2, float a3, float a4) { return Record(a0, "SVSetStyleInkPrint", a1, a2, a3, a4); }
        public static bool SVSetStyleLinesAndFillColour(int a0, float a1, float a2, float a3, float a4, bool a5, float a6, bool a7, float a8, bool a9, float a10, float a11, float a12, float a13, float a14, bool a15, bool a16, float a17, float a18) { return Record(a0, "SVSetStyleLinesAndFillColour", a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18); }
        public static bool SVSetStyleLinesAndShadow(int a0, float a1, float a2, float a3, float a4, float a5, float a6, float a7, float a8, float a9, float a10) { return Record(a0, "SVSetStyleLinesAndShadow", a1, a2, a3, a4, a5, a6, a7, a8, a9, a10); }
        public static bool SVSetStyleMosaic(int a0, float a1, float a2, float a3, float a4, float a5, float a6, float a7, bool a8) { return Record(a0, "SVSetStyleMosaic", a1, a2, a3, a4, a5, a6, a7, a8); }
        public static bool SVSetStyleOilPainting(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetStyleOilPainting", a1, a2, a3); }
        public static bool SVSetStyleRayTraced(int a0, bool a1, bool a2, int a3, float a4, int a5, int a6, bool a7, int a8, bool a9, int a10, int a11, bool a12, float a13, float a14, bool a15) { return Record(a0, "SVSetStyleRayTraced", a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15); }
        public static bool SVSetStyleRoughPencil(int a0, float a1, float a2, float a3, float a4, float a5, float a6, float a7) { return Record(a0, "SVSetStyleRoughPencil", a1, a2, a3, a4, a5, a6, a7); }
        public static bool SVSetStyleSoftPencil(int a0, float a1, float a2, float a3, float a4, float a5, float a6, float a7) { return Record(a0, "SVSetStyleSoftPencil", a1, a2, a3, a4, a5, a6, a7); }
        public static bool SVSetStyleStipple(int a0, float a1, float a2, float a3, float a4, bool a5) { return Record(a0, "SVSetStyleStipple", a1, a2, a3, a4, a5); }
        public static bool SVSetStyleToneMapBrightness(int a0, float a1) { return Record(a0, "SVSetStyleToneMapBrightness", a1); }
        public static bool SVSetStyleToneMapContrast(int a0, float a1) { return Record(a0, "SVSetStyleToneMapContrast", a1); }
        public static bool SVSetStyleToneMapExposure(int a0, float a1) { return Record(a0, "SVSetStyleToneMapExposure", a1); }
        public static bool SVSetStyleToneMapSaturation(int a0, float a1) { return Record(a0, "SVSetStyleToneMapSaturation", a1); }
        public static bool SVSetStyleToneMapShift(int a0, float a1) { return Record(a0, "SVSetStyleToneMapShift", a1); }
        public static bool SVSetStyleVector(int a0, float a1, float a2, float a3) { return Record(a0, "SVSetStyleVector", a1, a2, a3); }
        public static bool SVSetStyleWashline(int a0, float a1, float a2, float a3, float a4, float a5, float a6) { return Record(a0, "SVSetStyleWashline", a1, a2, a3, a4, a5, a6); }
        public static bool SVSetToneMapper(int a0, bool a1) { return Record(a0, "SVSetToneMapper", a1); }
        public static bool SVSize2(int a0, int a1, int a2, int a3, int a4) { return Record(a0, "SVSize2", a1, a2, a3, a4); }
        public static void MESetTemplate(int a0, string a1) { Record(a0, "MESetTemplate", a1); }
        public static void SVClearPick(int a0) { Record(a0, "SVClearPick"); }
        public static void SVInterrupt(int a0) { Record(a0, "SVInterrupt"); }
        public static void SVSaveSessionLGA(int a0, string a1) { Record(a0, "SVSaveSessionLGA", a1); }
        public static void SVSetCameraType(int a0, int a1) { Record(a0, "SVSetCameraType", a1); }

    }

    /// <summary>
    /// A material archive: folders of materials (name and template XML) and a translations text, kept
    /// as XML in the archive's file. The session's archive (named by LSOpen, opened as null) is read
    /// from its file and written back only by LSSave. Every handle on the same file shares one store.
    /// </summary>
    class Archive
    {
        static readonly Dictionary<string, Archive> _open = new Dictionary<string, Archive>();
        readonly string _file;
        readonly string _prefix;
        readonly bool _held;
        readonly XmlDocument _doc = new XmlDocument();
        int _folderCursor = -1;
        List<XmlElement> _materials = new List<XmlElement>();
        string _materialFolderPath;

        public static Archive Open(string file)
        {
            string key = file == null ? "" : file.Replace('\\', '/');
            Archive archive;
            if (!_open.TryGetValue(key, out archive)) _open[key] = archive = new Archive(file, false);
            return archive;
        }

        /// <summary>The session's archive, reached as null and by its file name.</summary>
        public static void OpenSession(string file)
        {
            _open[""] = _open[file.Replace('\\', '/')] = new Archive(file, true);
        }

        Archive(string file, bool held)
        {
            _file = file;
            _held = held;
            // Paths handed out start with the archive file as the caller named it.
            _prefix = "//" + (file ?? "session");
            if (file != null && File.Exists(file)) _doc.Load(file);
            else _doc.LoadXml("<archive translations=\"\" />");
        }

        void Save() { if (!_held) Write(); }

        public void Write() { if (_file != null) _doc.Save(_file); }

        /// <summary>The folder of a name or path, relative to the archive ("//file.lwa/Color materials/Style 1/5/", "folder").</summary>
        static string Key(string path)
        {
            string relative = path.Replace('\\', '/');
            int archive = relative.LastIndexOf(".lwa/", StringComparison.OrdinalIgnoreCase);
            return (archive < 0 ? relative : relative.Substring(archive + 5)).Trim('/');
        }

        IEnumerable<XmlElement> Folders { get { return _doc.DocumentElement.ChildNodes.OfType<XmlElement>(); } }

        public XmlElement Folder(string name) { return Folders.FirstOrDefault(f => f.GetAttribute("name") == Key(name)); }

        public XmlElement Material(string path)
        {
            int slash = path.LastIndexOf('/');
            XmlElement folder = Folder(path.Substring(0, slash + 1));
            string name = path.Substring(slash + 1);
            return folder == null ? null : folder.ChildNodes.OfType<XmlElement>().FirstOrDefault(m => m.GetAttribute("name") == name);
        }

        public string Translations
        {
            get { return _doc.DocumentElement.GetAttribute("translations"); }
            set { _doc.DocumentElement.SetAttribute("translations", value); Save(); }
        }

        public bool FirstFolder() { _folderCursor = 0; return Folders.Any(); }

        public bool NextFolder(out IntPtr name, out IntPtr path)
        {
            XmlElement folder = Folders.Skip(_folderCursor++).FirstOrDefault();
            name = path = IntPtr.Zero;
            if (folder == null) return false;
            name = LWHelper.Bstr(folder.GetAttribute("name"));
            path = LWHelper.Bstr(_prefix + "/" + folder.GetAttribute("name"));
            return true;
        }

        public bool FirstMaterial(string folderPath)
        {
            XmlElement folder = Folder(folderPath);
            _materialFolderPath = folderPath.EndsWith("/") ? folderPath : folderPath + "/";
            _materials = folder == null ? new List<XmlElement>() : folder.ChildNodes.OfType<XmlElement>().ToList();
            return folder != null;
        }

        public bool NextMaterial(out IntPtr name, out IntPtr path, out IntPtr templateXml)
        {
            name = path = templateXml = IntPtr.Zero;
            if (_materials.Count == 0) return false;
            XmlElement material = _materials[0];
            _materials.RemoveAt(0);
            name = LWHelper.Bstr(material.GetAttribute("name"));
            path = LWHelper.Bstr(_materialFolderPath + material.GetAttribute("name"));
            templateXml = LWHelper.Bstr(material.GetAttribute("template"));
            return true;
        }

        /// <summary>The material held in a one-material slot folder (colour and layer slots of the session).</summary>
        public bool SlotMaterial(string slotPath, out IntPtr name, out IntPtr templateXml)
        {
            XmlElement folder = Folder(slotPath);
            XmlElement material = folder == null ? null : folder.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            name = material == null ? IntPtr.Zero : LWHelper.Bstr(material.GetAttribute("name"));
            templateXml = material == null ? IntPtr.Zero : LWHelper.Bstr(material.GetAttribute("template"));
            return material != null;
        }

        public bool Find(string path, out IntPtr templateXml)
        {
            XmlElement material = Material(path);
            templateXml = material == null ? IntPtr.Zero : LWHelper.Bstr(material.GetAttribute("template"));
            return material != null;
        }

        public bool CreateFolder(string name)
        {
            if (Folder(name) != null) return false;
            XmlElement folder = _doc.CreateElement("folder");
            folder.SetAttribute("name", Key(name));
            _doc.DocumentElement.AppendChild(folder);
            Save();
            return true;
        }

        public bool DeleteFolder(string name)
        {
            XmlElement folder = Folder(name);
            if (folder == null) return false;
            _doc.DocumentElement.RemoveChild(folder);
            Save();
            return true;
        }

        public bool RenameFolder(string oldName, string newName)
        {
            XmlElement folder = Folder(oldName);
            if (folder == null || Folder(newName) != null) return false;
            folder.SetAttribute("name", Key(newName));
            Save();
            return true;
        }

        /// <summary>Puts a material into a folder (made when missing), in the place of one of the same name.</summary>
        public void Add(string folderPath, string name, string templateXml)
        {
            if (Folder(folderPath) == null) CreateFolder(folderPath);
            XmlElement old = Material(folderPath.TrimEnd('/') + "/" + name);
            XmlElement material = _doc.CreateElement("material");
            material.SetAttribute("name", name);
            material.SetAttribute("template", templateXml ?? "");
            if (old != null) old.ParentNode.ReplaceChild(material, old);
            else Folder(folderPath).AppendChild(material);
            Save();
        }

        public bool Delete(string path)
        {
            XmlElement material = Material(path);
            if (material == null) return false;
            material.ParentNode.RemoveChild(material);
            Save();
            return true;
        }

        public bool Rename(string path, string newName)
        {
            XmlElement material = Material(path);
            if (material == null || Material(path.Substring(0, path.LastIndexOf('/') + 1) + newName) != null) return false;
            material.SetAttribute("name", newName);
            Save();
            return true;
        }
    }

    /// <summary>The thumbnail renderer: blank thumbnails of the size asked.</summary>
    public static class LWLGA
    {
        static readonly Dictionary<int, Size> _sizes = new Dictionary<int, Size>();

        public static int LGAOpen(string thumbnailLga, bool visible) { int h = LWHelper.NewHandle(); _sizes[h] = new Size(128, 128); return h; }
        public static bool LGASetSize(int h, int width, int height) { _sizes[h] = new Size(width, height); return true; }
        public static void LGAClose(int h) { _sizes.Remove(h); }
        public static bool LGAApplyMaterial(int h, string materialPath) { return LWHelper.Record(h, "LGAApplyMaterial", materialPath); }
        public static bool LGARefresh(int h, int mode) { return true; }
        public static bool LWWaitForRender() { return true; }
        public static bool LGAGetHBITMAP(int h, out IntPtr hbitmap) { hbitmap = LWHelper.BlankHbitmap(_sizes[h].Width, _sizes[h].Height); return true; }
        public static void DeleteObject(IntPtr hbitmap) { LWHelper.DeleteObject(hbitmap); }
    }
}
