/*
 * Reads render, camera, light, style, background and foreground settings from an XML tree and
 * sends each value to the native side through LWHelper calls, which take the LW value that SVOpen
 * returned. Initialise opens that value and stores the root node, and Uninitialise closes it.
 * Every Load method reads child elements of Root, so Initialise must succeed before any of them
 * runs. Load chains the render style, camera and light. Light loading hands off to one per-type
 * loader, and its sky step falls through to LoadBG unless the sky is an HDRI that is also used as
 * background. Each step returns false at the first failed call or missing element, and settings
 * sent before that point are not undone.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Globalization;


namespace EvmeMex
{
    /// <summary>
    /// Holds one LW value and one XML root at a time. All loaders share both, so a later Initialise
    /// replaces them for every following Load call.
    /// </summary>
    public class XMLRender
    {
        /// <summary>
        /// Starts with LW at 0, which Uninitialise reads as nothing to close.
        /// </summary>
        public XMLRender()
        {
            LW = 0;
        }
        
        /// <summary>
        /// Zero means nothing is open. Any other value is what SVOpen returned, and it is passed as
        /// the first argument of every LWHelper call in this class.
        /// </summary>
        public int LW { get; set; }
        /// <summary>
        /// Every Load method resolves its XPath relative to this node, so a successful Initialise
        /// must set it first. With Root still null, the first SelectSingleNode call throws
        /// NullReferenceException.
        /// </summary>
        public XmlNode Root { get; set; } // reference to XmlNode root
        /// <summary>
        /// Takes its own node instead of Root, so it can be asked before Initialise. The test
        /// matches only when a direct style child has an lwtype attribute whose text is exactly
        /// '1'. A null node or a missing style element gives false.
        /// </summary>
        public bool IsNonPhotoRealistic(XmlNode r)
        {
            if (r == null)
            {
                return false;
            }
            return (r.SelectSingleNode("style[@lwtype='1']") != null);
        }
        /// <summary>
        /// Opens against a window handle and keeps the XML root for the later Load calls. The
        /// result is true only when SVOpen returned a non-zero value.
        /// </summary>
        public bool Initialise(XmlNode root, IntPtr hwnd)
        {
            // Closing first means a second Initialise does not leave the earlier SVOpen result
            // open.
            Uninitialise();
            LW = LWHelper.SVOpen(Globals.SYSTEMSETTINGS_FILE, hwnd, null, null, null);// LW is not engine dependent action
            // On failure LW stays 0 and Root keeps whatever it held before. Callers must not run
            // the loaders after a false result.
            if (LW == 0)
            {
                return false;
            }
            Root = root;
            return true;
        }

        /// <summary>
        /// Same sequence as the window overload, except that SVOpen receives IntPtr.Zero and the
        /// three file strings in place of a window handle and nulls.
        /// </summary>
        public bool Initialise(XmlNode root, string filepath, string filename, string fileext)
        {
            Uninitialise();
            LW = LWHelper.SVOpen(Globals.SYSTEMSETTINGS_FILE, IntPtr.Zero, filepath, filename, fileext); // LW is not engine dependent action
            if (LW == 0)
            {
                return false;
            }
            Root = root;

            return true;
        }
        /// <summary>
        /// Can be called at any time. When LW is already 0 it does nothing.
        /// </summary>
        public void Uninitialise()
        {
            // The guard keeps SVClose from ever receiving 0, so calling this twice closes the
            // value at most once.
            if (LW != 0)
            {
                LWHelper.SVClose(LW); // LW is not engine dependent action
                // Resetting LW to 0 makes the guard skip the next call, and lets Initialise call
                // this method unconditionally.
                LW = 0;
            }
        }
        /// <summary>
        /// Covers only the render style, camera and light. Frame, style, background and foreground
        /// are loaded through their own public methods.
        /// </summary>
        public bool Load(bool rtlight)
        {
            // Render style 0 is activated first. Camera and then light follow, and a failure stops
            // the chain, so the later parts are not sent.
            if (!LWHelper.SVSetActiveRenderStyle(LW, 0)) // LW is not engine dependent action
            {
                return false;
            }
            bool ret = LoadCameraSettings();
            if (!ret) { return false; }
            // rtlight picks the real-time branch in every light loader. In that branch the
            // non-real-time intensity and colour calls are skipped, and the rtfactor and rtlight
            // steps are added at the end of LoadLight.
            ret = LoadLight(rtlight);
            if (!ret) { return false; }

            return true;
        }
        public bool LoadFrame(Size screensize)
        {
            // When the resolution attributes are missing, the resolution falls back to 100 by 100.
            // The decimal is truncated to int, so 1920.7 becomes 1920.
            XMLAttributes attrs = new XMLAttributes(Root.SelectSingleNode("frame"));
            int realwidth = (int)attrs.GetDecimal("resolutionx", 100);
            int realheight = (int)attrs.GetDecimal("resolutiony", 100);
            
            // islandscape defaults to true and is used only when a screen size is given.
            bool bislandscape = attrs.GetBoolean("islandscape", true);
            Size ncsize = new Size(realwidth, realheight);
            if (screensize != Size.Empty) // not passing screen size is valid, just skip the resolution updating part
            {
                // With a screen size, the stored resolution is fitted to the screen with
                // CalculateResolution. SVSize2 then gets the screen width and height first and the
                // fitted pair second.
                ncsize = MathResolution.CalculateResolution(ncsize, bislandscape, screensize, 1); // engine independent, just windows client
                if (!LWHelper.SVSize2(LW, screensize.Width, screensize.Height, ncsize.Width, ncsize.Height)) // LW is not engine dependent 
                {
                    return false;
                }
            }
            else
            {
                // Without a screen size, the stored resolution is used for both pairs. With all
                // defaults this sends SVSize2(LW, 100, 100, 100, 100).
                if (!LWHelper.SVSize2(LW, ncsize.Width, ncsize.Height, ncsize.Width, ncsize.Height)) // LW is not engine dependent 
                {
                    return false;
                }
            }
            return true;
        }
        public bool LoadMaterialModeRT()
        {

            // Requires a rendersettings element. Without one, no material style is applied and the
            // result is false.
            XmlNode rendernode = Root.SelectSingleNode("rendersettings");
            if (rendernode == null)
            {
                return false;
            }
            XMLAttributes rendersettings = new XMLAttributes(rendernode);            
            bool bdefault_geom = rendersettings.GetBoolean("default_geom", false);            
            bool bhiddengpu = rendersettings.GetBoolean("hiddengpu", false);
            int renderstyle = 0;
            // default_geom takes precedence over hiddengpu, and with neither flag set the style is
            // 1. For example, default_geom='false' with hiddengpu='true' gives 3, and both true
            // gives 2.
            if (bdefault_geom)
            {
                renderstyle= 2;
            }
            else if (bhiddengpu)
            {
                renderstyle = 3;
            }
            else 
            {
                renderstyle = 1; // textured CPU
            }
            // IMPORTANT: material apply must be executed prior LWOgreScene.FinalizeRealtimeMode or it crashes
            bool ret = Globals.RenderController.ApplyMaterials(renderstyle);
            if (!ret) { return false; }
            return true;
        }

        /// <summary>
        /// Acts on the first true flag in a fixed order: texturedgpu with realtimeshaded,
        /// texturedgpu alone, texturedcpu, texturedcpu2, default_geom, hiddengpu. Only that one
        /// flag takes effect. If every flag is false, nothing is sent and the result is false.
        /// </summary>
        public bool LoadRenderSettingsRT()
        {
            
            XmlNode rendernode = Root.SelectSingleNode("rendersettings");
            if (rendernode == null)
            {
                return false;
            }
            XMLAttributes rendersettings = new XMLAttributes(rendernode);
            // texturedcpu and texturedcpu2 both default to true. So a node that sets only
            // default_geom='true' still takes the texturedcpu branch. default_geom and hiddengpu
            // are reached only when texturedgpu is false and both texturedcpu flags are explicitly
            // false.
            bool btexturedcpu = rendersettings.GetBoolean("texturedcpu", true);
            bool btexturedcpu2 = rendersettings.GetBoolean("texturedcpu2", true);
            bool btexturedgpu = rendersettings.GetBoolean("texturedgpu", false);
            bool brtshaded = rendersettings.GetBoolean("realtimeshaded", false);
            bool bdefault_geom = rendersettings.GetBoolean("default_geom", false);
            bool bhiddengpu = rendersettings.GetBoolean("hiddengpu", false);
            // TexRadCPU (raytraced or not raytraced...)
            if (btexturedgpu)
            {
                // With texturedgpu set, realtimeshaded picks auto render style 1 here, and its
                // absence picks style 2 in the next block. Both paths switch the HDRI sky off
                // first and then apply material style 1.
                if (brtshaded)
                {
                    XmlNode skynode = Root.SelectSingleNode("light/interiors/sky");
                    XMLAttributes skysettings = new XMLAttributes(skynode);
                    // for TexRadGPU, force the HDRI skylight disable to avoid engine crash
                    // for performance reasons, similiar to LW which also doesn't support GPU shaders
                    if (!LWHelper.SVSetLightSkyHDRI(LW, false)) // LW is not engine dependent 
                    {
                        return false;
                    }
                    // new TexRadGPU switch added on 14.8.2014
                    if (!LWHelper.SVSetAutoRenderStyle(LW, 1)) // LW is not engine dependent 
                    {
                        return false;
                    }
                    Globals.RenderController.ApplyMaterials(1); // geom
                    return true;
                }
            }
            // Reached only when texturedgpu is true and realtimeshaded is false, because the
            // shaded case has already returned.
            if (btexturedgpu && !brtshaded)
            {
                // OpenGL by all means cannot emulate texrad rendering
                // reason: vertex colors do not interpolate into a texture
                XmlNode skynode = Root.SelectSingleNode("light/interiors/sky");
                XMLAttributes skysettings = new XMLAttributes(skynode);
                if (!LWHelper.SVSetLightSkyHDRI(LW, false)) // LW is not engine dependent 
                {
                    return false;
                }                
                // new TexRadGPU switch added on 14.8.2014
                if (!LWHelper.SVSetAutoRenderStyle(LW, 2)) // LW is not engine dependent 
                {
                    return false;
                }
                Globals.RenderController.ApplyMaterials(1); // geom
                return true;

            }
            // Uses auto render style 3. Like the GPU branches, it switches the HDRI sky off before
            // changing the style.
            if (btexturedcpu) // CPU texturedcpu emulated with realtime shaded GPU mode
            {
                // OpenGL by all means cannot emulate texrad rendering
                // reason: vertex colors (including per-pixel) do not interpolate into a texture                
                XmlNode skynode = Root.SelectSingleNode("light/interiors/sky");
                XMLAttributes skysettings = new XMLAttributes(skynode);
                if (!LWHelper.SVSetLightSkyHDRI(LW, false)) // LW is not engine dependent 
                {
                    return false;
                }                
                // new TexRadGPU switch added on 14.8.2014
                if (!LWHelper.SVSetAutoRenderStyle(LW, 3)) // LW is not engine dependent 
                {
                    return false;
                }
                Globals.RenderController.ApplyMaterials(1); // geom
                return true;
            }
            // Unlike the branches above, texturedcpu2 leaves the HDRI sky setting as it is and
            // uses auto render style 4.
            if (btexturedcpu2) // CPU texturedcpu emulated with realtime shaded GPU mode
            {
                // OpenGL by all means cannot emulate texrad rendering
                // reason: vertex colors (including per-pixel) do not interpolate into a texture                
                XmlNode skynode = Root.SelectSingleNode("light/interiors/sky");
                XMLAttributes skysettings = new XMLAttributes(skynode);
                // new TexRadGPU switch added on 14.8.2014
                if (!LWHelper.SVSetAutoRenderStyle(LW, 4)) // LW is not engine dependent 
                {
                    return false;
                }
                Globals.RenderController.ApplyMaterials(1); // geom
                return true;
            }
            // default_geom and hiddengpu both use auto render style 1. They differ only in the
            // material style sent to the render controller, 2 and 3, which are the same values
            // LoadMaterialModeRT picks for these flags.
            if (bdefault_geom)
            {        
                // new TexRadGPU switch added on 14.8.2014
                if (!LWHelper.SVSetAutoRenderStyle(LW, 1)) // LW is not engine dependent 
                {
                    return false;
                }
                Globals.RenderController.ApplyMaterials(2); // geom
                return true;
            }
            if (bhiddengpu)
            {
                // new TexRadGPU switch added on 14.8.2014
                if (!LWHelper.SVSetAutoRenderStyle(LW, 1)) // LW is not engine dependent 
                {
                    return false;
                }
                Globals.RenderController.ApplyMaterials(3); // geom
                return true;
            }
            // No flag was true, so no style or material call was made.
            return false;
        }
        public bool LoadCameraSettings()
        {

            // Defaults when attributes are missing: eye at (10,10,10), target at (5,5,5), fov 1
            // and up vector (0,0,0).
            XMLAttributes attrs = new XMLAttributes(Root.SelectSingleNode("camerasettings"));

            // Camera type, which defaults to 0, is set before the position, target, fov and up
            // vector are sent.
            LWHelper.SVSetCameraType(LW, (int)attrs.GetDecimal("cameratype", 0)); // LW is not engine dependent             
            // Coordinates and the up vector are narrowed to float, while fov is passed as double.
            // The argument order must match SVSetCameraParameters.
            bool ret = LWHelper.SVSetCameraParameters(LW,//
                (float)attrs.GetDecimal("xfrom", 10),(float)attrs.GetDecimal("yfrom", 10),(float)attrs.GetDecimal("zfrom", 10),
                (float)attrs.GetDecimal("xto", 5), (float)attrs.GetDecimal("yto", 5), (float)attrs.GetDecimal("zto", 5),
                (double)attrs.GetDecimal("fov", 1),
                (float)attrs.GetDecimal("upx", 0), (float)attrs.GetDecimal("upy", 0), (float)attrs.GetDecimal("upz", 0)); // LW is not engine dependent 
            if (!ret)
            {
                return false;
            }
            // The roll is sent only for a camera saved with one.
            if (attrs.GetString("cameraroll", null) != null && !LWHelper.SVSetCameraRoll(LW, (double)attrs.GetDecimal("cameraroll", 0))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reports whether the sky of the fixed light branch is marked as an HDRI that is also used
        /// for the background. A missing light element or a missing matching sky gives false.
        /// </summary>
        public bool UseAlsoForBackgroundEnabled()
        {

            XmlNode lightnode = Root.SelectSingleNode("light");
            if (lightnode == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(lightnode);
            // enum WeatherType{ WT_EXTERIORS = 1, WT_INTERIORS = 2, WT_OBJECTS = 3, WT_VARIOUS = 4 };
            string childpath = "";
            // type is fixed at 2, so this switch always selects interiors, and the other cases and
            // the default are never reached. LoadLight uses the same fixed value, so both methods
            // look at the same light branch.
            int type = 2; /*WT_INTERIORS */
            switch (type)
            {
                case 1: // WT_EXTERIORS
                    childpath = "exteriors";
                    break;
                case 2: //WT_INTERIORS
                    childpath = "interiors";
                    break;
                case 3: //WT_OBJECTS
                    childpath = "objects";
                    break;
                case 4: //WT_VARIOUS
                    childpath = "various";
                    break;
                default:
                    return false;
            }

            // The predicate compares attribute text and needs the literal value 'true' in both
            // hdri and usealsoforbackground.
            XmlNode skynode = lightnode.SelectSingleNode(childpath + "/sky[@hdri='true' and @usealsoforbackground='true']");
            if (skynode == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets the sun position in one of three modes chosen by index, then sends that mode
        /// together with rtlight. index defaults to 1, the zenith branch, when the attribute is
        /// absent.
        /// </summary>
        private bool LoadLightTimeCtrl(XmlNode node, bool rtlight)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int index = (int)attrs.GetDecimal("index", 1);

            // Any index other than 0, 1 or 2 skips every position call and sends -1 as the mode.
            int mode = -1; // WT_EXTERIORS : illegal to deliver -1 on it

            // Camera-direction mode takes camerahorizontal (default 0) through
            // SVSetLightSunAzimuthCR and cameravertical (default 90) as the altitude.
            if (index == 2) // Light - sun - light - mode - cameradirection                 
            {
                mode = 3; // LWT_ML_CAMERADIRECTION

                if (!LWHelper.SVSetLightSunAzimuthCR(LW, (float)attrs.GetDecimal("camerahorizontal", 0))) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightSunAltitude(LW, (float)attrs.GetDecimal("cameravertical", 90))) // LW is not engine dependent 
                {
                    return false;
                }
            }
            else if (index == 0) // date
            {
                mode = 1; // LWT_ML_TIME
                // time is parsed with the current culture, and date with the invariant culture. If
                // a TryParse fails, its DateTime stays at DateTime.MinValue, so the time becomes
                // 0:00:00 or the date becomes year 1, month 1, day 1.
                string time = attrs.GetString("time", "12:00 PM");
                DateTime timet;
                DateTime.TryParse(time, out timet); // LW is not engine dependent 
                string date = attrs.GetString("date", "22nd April 1980");
                DateTime datet;
                DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out datet); // LW is not engine dependent 
                
                // Hour, minute and second come from the parsed time, and year, month and day from
                // the parsed date. Milliseconds are always 0. For example, '3:30 PM' gives hour
                // 15, minute 30, second 0.
                if (!LWHelper.SVSetLightSunTime(LW, timet.Hour, timet.Minute, timet.Second, 0, datet.Year, datet.Month, datet.Day)) // LW is not engine dependent 
                {
                    return false;
                }
                
                // Commas are replaced with dots so that a value such as 12,5 parses as 12.5. This
                // rewrites the attributes in the loaded XML document itself. A missing attribute
                // is left out here and read as 0 below.
                XmlAttribute longitude = attrs.curnode.Attributes["longitude"], latitude = attrs.curnode.Attributes["latitude"];
                if (longitude != null) longitude.Value = longitude.Value.Replace(',', '.');
                if (latitude != null) latitude.Value = latitude.Value.Replace(',', '.');
                // Longitude is sent before latitude, and each defaults to 0.
                if (!LWHelper.SVSetLightSunLongitude(LW, (float)attrs.GetDecimal("longitude", 0))) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightSunLatitude(LW, (float)attrs.GetDecimal("latitude", 0))) // LW is not engine dependent 
                {
                    return false;
                }
            }
            else if (index == 1) // zenith
            {
                // Zenith mode sends worldzenith (default 90) as the altitude and worldhorizontal
                // (default 0) as the azimuth.
                mode = 2; // LWT_ML_ZENITH
                if (!LWHelper.SVSetLightSunAltitude(LW,(float)attrs.GetDecimal("worldzenith", 90))) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightSunAzimuth(LW, (float)attrs.GetDecimal("worldhorizontal", 0))) // LW is not engine dependent 
                {
                    return false;
                }
            }
            // The mode is sent after the position values in every branch.
            if (!LWHelper.SVSetLightSunMode(LW, mode, rtlight)) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends the north angle, which defaults to 0. A missing north element returns false, and
        /// that makes the calling light loader fail.
        /// </summary>
        private bool LoadLightNorth(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetLightSunNorth(LW, (float)attrs.GetDecimal("north", 0))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The out flags are cleared before the null check, so callers get defined values even when
        /// this fails. On success they hold usecamera and useambient, both defaulting to true.
        /// </summary>
        private bool LoadLightAdditionalLighting(XmlNode node, out bool camera, out bool ambient, bool rtlight)
        {
            camera = false;
            ambient = false;
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            camera = attrs.GetBoolean("usecamera", true);
            ambient = attrs.GetBoolean("useambient", true);
            // Outside real-time mode, the camera and ambient on/off switches and their intensities
            // (defaults 209 and 232) are sent here. In real-time mode the two flags reach the
            // engine through the caller's SVSetRealtimeLight or SVSetRealtimeLight_v2 call
            // instead.
            if (!rtlight)
            {
                if (!LWHelper.SVSetLightEye(LW, camera)) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightAmbient(LW, ambient)) // LW is not engine dependent 
                {
                    return false;
                }

                if (!LWHelper.SVSetLightEyeIntensity(LW, (float)attrs.GetDecimal("camerapower", 209))) // LW is not engine dependent 
                {
                    return false;
                }

                if (!LWHelper.SVSetLightAmbientIntensity(LW, (float)attrs.GetDecimal("ambientpower", 232))) // LW is not engine dependent 
                {
                    return false;
                }
            }
            // Colours are sent in both modes. Each 0 to 255 channel is divided by 255 to give 0 to
            // 1; for example, R=255 gives 1.0 and R=51 gives 0.2.
            Color cc = attrs.GetColor("cameracolour", Color.FromArgb(-11973074));
            if (!LWHelper.SVSetLightEyeColor(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }

            cc = attrs.GetColor("ambientcolour", Color.FromArgb(0x1000000));
            if (!LWHelper.SVSetLightAmbientColor(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends horizontal as the sun azimuth, defaulting to 59. Objects and Various use it, and a
        /// missing element fails them.
        /// </summary>
        private bool LoadLightHorizontal(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);

            if (!LWHelper.SVSetLightSunAzimuth(LW, (float)attrs.GetDecimal("horizontal", 59))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends zenith as the sun altitude, defaulting to 90. Like the horizontal loader, it runs
        /// only in the Objects and Various sequences.
        /// </summary>
        private bool LoadLightZenith(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);

            if (!LWHelper.SVSetLightSunAltitude(LW,(float)attrs.GetDecimal("zenith", 90))) // LW is not engine dependent 
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// enabled defaults to false. It is sent in both modes and returned so the caller can pass
        /// it to its real-time call. Colour (default black) and power (default 0) are sent only
        /// outside real-time mode.
        /// </summary>
        private bool LoadLightSun(XmlNode node, out bool enabled, bool rtlights)
        {
            enabled = false;
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            enabled = attrs.GetBoolean("enabled", false);
            if (!LWHelper.SVSetLightSun(LW, enabled)) // LW is not engine dependent 
            {
                return false;
            }
            if (!rtlights)
            {
                Color cc = attrs.GetColor("color", Color.Black);
                if (!LWHelper.SVSetLightSunColor(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightSunIntensity(LW,(float)attrs.GetDecimal("power", 0))) // LW is not engine dependent 
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The sun shadow switch is sent in both modes and defaults to true.
        /// </summary>
        private bool LoadLightSunShadow(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetLightSunShadow(LW, attrs.GetBoolean("shadow", true))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// type and index identify the current light branch. index reaches
        /// SVSetLightUseAlsoForBackground shifted by one, matching the index + 1 the branch loaders
        /// send to SVSetLightWeatherType.
        /// </summary>
        private bool LoadLightSky(XmlNode node, int type, int index, out bool sky, bool rtlights)
        {
            sky = false;
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            // hdri defaults to true here, whereas UseAlsoForBackgroundEnabled needs the attribute
            // present with the text 'true'.
            sky = attrs.GetBoolean("hdri", true);
            // Outside real-time mode, the HDRI switch, sky shadow (default true), twist (default
            // 0) and intensity (default 1) are sent. In real-time mode only the returned sky flag
            // and the background choice below take effect.
            if (!rtlights)
            {
                if (!LWHelper.SVSetLightSkyHDRI(LW, sky)) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightSkyShadow(LW, attrs.GetBoolean("shadow", true))) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightSkyTwist(LW, (float)attrs.GetDecimal("twist", 0))) // LW is not engine dependent 
                {
                    return false;
                }
                if (!LWHelper.SVSetLightSkyIntensity(LW, (float)attrs.GetDecimal("intensity", 1))) // LW is not engine dependent 
                {
                    return false;
                }
            }
            bool usealsoforbackground = attrs.GetBoolean("usealsoforbackground", false);

            // An HDRI sky flagged for the background makes the sky serve as background and sends
            // the same twist to SVSetBGHDRITwist. Otherwise the background element under Root is
            // loaded, so a missing or invalid background also makes light loading fail.
            if (sky && usealsoforbackground != false)
            {
                if (!LWHelper.SVSetLightUseAlsoForBackground(LW, type, index + 1)) // LW is not engine dependent 
                {
                    return false;
                }

                if (!LWHelper.SVSetBGHDRITwist(LW, (float)attrs.GetDecimal("twist", 0))) // LW is not engine dependent 
                {
                    return false;
                }
            }
            else // regular background, not HDRI
            {
                if (!LoadBG())
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Exteriors order: weather type, sun, sky, sun shadow, time control, north, then the
        /// real-time call. Every child element must exist, because each sub-loader returns false on
        /// null.
        /// </summary>
        private bool LoadLightExteriors(XmlNode node,bool rtlights)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            // index defaults to 0 and is sent as index + 1, so index 0 reaches the engine as 1.
            int index = (int)attrs.GetDecimal("index", 0);            
            
            if (!LWHelper.SVSetLightWeatherType(LW, 1/* EXTERIORS*/, index + 1, rtlights)) // LW is not engine dependent 
            {
                return false;
            }

            bool sky=false;
            bool sun=false;
            if (!LoadLightSun(node.SelectSingleNode("sunsettings"), out sun, rtlights))
            {
                return false;
            }
            if (!LoadLightSky(node.SelectSingleNode("sky"), 1, index, out sky, rtlights))
            {
                return false;
            }
            if (!LoadLightSunShadow(node.SelectSingleNode("sunshadow")))
            {
                return false;
            }
            if (!LoadLightTimeCtrl(node.SelectSingleNode("timectrl"), rtlights))
            {
                return false;
            }            
            if (!LoadLightNorth(node.SelectSingleNode("north")))
            {
                return false;
            }
            if (rtlights)
            {
                // Exteriors read no additionallighting element, so camera and ambient are passed
                // as false. The last argument is 1, the same value as the weather type sent above.
                if (!LWHelper.SVSetRealtimeLight(LW, sun, sky, false, false, 1)) // LW is not engine dependent 
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Interiors order: weather type, sun, sky, additional lighting, sun shadow, north, time
        /// control, then the real-time call. This is the branch LoadLight always takes.
        /// </summary>
        private bool LoadLightInteriors(XmlNode node,bool rtlights)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int index = (int)attrs.GetDecimal("index", 0);
            if (!LWHelper.SVSetLightWeatherType(LW, 2/* INTERIORS*/, index + 1, rtlights)) // LW is not engine dependent 
            {
                return false;
            }
            bool ambient = false;
            bool camera = false;
            bool sky=false;
            bool sun=false;
            if (!LoadLightSun(node.SelectSingleNode("sunsettings"), out sun, rtlights))
            {
                return false;
            }
            if (!LoadLightSky(node.SelectSingleNode("sky"), 2, index, out sky, rtlights))
            {
                return false;
            }
            if (!LoadLightAdditionalLighting(node.SelectSingleNode("additionallighting"), out camera, out ambient, rtlights))
            {
                return false;
            }

            if (!LoadLightSunShadow(node.SelectSingleNode("sunshadow")))
            {
                return false;
            }
            if (!LoadLightNorth(node.SelectSingleNode("north")))
            {
                return false;
            }
            if (!LoadLightTimeCtrl(node.SelectSingleNode("timectrl"), rtlights))
            {
                return false;
            }
            if (rtlights)
            {
                // Interiors use SVSetRealtimeLight_v2, which takes no type argument, with the four
                // flags gathered by the sub-loaders.
                if (!LWHelper.SVSetRealtimeLight_v2(LW, sun, sky, camera, ambient)) // LW is not engine dependent 
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Objects order: weather type, sun, sun shadow, sky, additional lighting, zenith,
        /// horizontal, north. No time control is read, so the sun position comes from the zenith
        /// and horizontal elements.
        /// </summary>
        private bool LoadLightObjects(XmlNode node,bool rtlights)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int index = (int)attrs.GetDecimal("index", 0);
            if (!LWHelper.SVSetLightWeatherType(LW, 3/* OBJECTS*/, index + 1, rtlights)) // LW is not engine dependent 
            {
                return false;
            }
            bool ambient = false;
            bool camera = false;
            bool sky = false;
            bool sun = false;

            if (!LoadLightSun(node.SelectSingleNode("sunsettings"), out sun, rtlights))
            {
                return false;
            }

            if (!LoadLightSunShadow(node.SelectSingleNode("sunshadow")))
            {
                return false;
            }
            if (!LoadLightSky(node.SelectSingleNode("sky"), 3, index, out sky, rtlights))
            {
                return false;
            }

            if (!LoadLightAdditionalLighting(node.SelectSingleNode("additionallighting"), out camera, out ambient, rtlights))
            {
                return false;
            }
            if (!LoadLightZenith(node.SelectSingleNode("zenith")))
            {
                return false;
            }
            if (!LoadLightHorizontal(node.SelectSingleNode("horizontal")))
            {
                return false;
            }
            if (!LoadLightNorth(node.SelectSingleNode("north")))
            {
                return false;
            }            
            if (rtlights)
            {
                // The last argument is 3, the same value as the weather type for objects.
                if (!LWHelper.SVSetRealtimeLight(LW, sun, sky, camera, ambient, 3)) // LW is not engine dependent 
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the Objects sequence with sun shadow moved to the end. It then forces zenith
        /// mode, because no time control element is read.
        /// </summary>
        private bool LoadLightVarious(XmlNode node,bool rtlights)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int index = (int)attrs.GetDecimal("index", 0);
            if (!LWHelper.SVSetLightWeatherType(LW, 4/* VARIOUS*/, index + 1, rtlights)) // LW is not engine dependent 
            {
                return false;
            }
            bool ambient = false;
            bool camera = false;
            bool sky = false;
            bool sun = false;

            if (!LoadLightSun(node.SelectSingleNode("sunsettings"), out sun, rtlights))
            {
                return false;
            }
            if (!LoadLightSky(node.SelectSingleNode("sky"), 4, index, out sky, rtlights))
            {
                return false;
            }
            if (!LoadLightAdditionalLighting(node.SelectSingleNode("additionallighting"), out camera, out ambient, rtlights))
            {
                return false;
            }
            if (!LoadLightZenith(node.SelectSingleNode("zenith")))
            {
                return false;
            }
            if (!LoadLightHorizontal(node.SelectSingleNode("horizontal")))
            {
                return false;
            }
            if (!LoadLightNorth(node.SelectSingleNode("north")))
            {
                return false;
            }
            if (!LoadLightSunShadow(node.SelectSingleNode("sunshadow")))
            {
                return false;
            }
            // The mode is set after zenith and horizontal so that those values define the sun
            // position. It is sent in both real-time and non-real-time mode.
            if (!LWHelper.SVSetLightSunMode(LW, 2 /* LWT_ML_ZENITH forced */, rtlights)) // LW is not engine dependent 
            {
                return false;
            }
            if (rtlights)
            {
                if (!LWHelper.SVSetRealtimeLight(LW, sun, sky, camera, ambient, 4)) // LW is not engine dependent 
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// type is fixed at 2, so only the interiors loader runs, reading light/interiors. The
        /// other cases are never reached.
        /// </summary>
        public bool LoadLight(bool rtlight)
        {

            XmlNode lightnode = Root.SelectSingleNode("light");
            if (lightnode == null)
            {
                return false;
            }
            int type = 2;
            switch (type)
            {
                case 1:
                    // A failure in the per-type loader stops before the real-time steps.
                    if (!LoadLightExteriors(lightnode.SelectSingleNode("exteriors"),rtlight)) return false;
                    break;
                case 2:
                    if (!LoadLightInteriors(lightnode.SelectSingleNode("interiors"),rtlight)) return false;
                    break;
                case 3:
                    if (!LoadLightObjects(lightnode.SelectSingleNode("objects"),rtlight)) return false;
                    break;
                case 4:
                    if (!LoadLightVarious(lightnode.SelectSingleNode("various"),rtlight)) return false;
                    break;
                default:
                    return false;
            }
            // In real-time mode the multipliers from rtfactor are sent first, then the intensities
            // from rtlight. Both are read from Root, not from the light element.
            if (rtlight)
            {
                if (!LoadRTFactor())
                {
                    return false;
                }
                if (!LoadRTLight())
                {
                    return false;
                }
                
            }
            return true;
        }

        public bool LoadRTLight()
        {
            // Sun, ambient and camera intensities each default to 0. The method returns
            // SVSetRTLightIntensity's result directly.
            XMLAttributes attrs = new XMLAttributes(Root.SelectSingleNode("rtlight"));
            return LWHelper.SVSetRTLightIntensity(LW,
                (float)attrs.GetDecimal("sun", 0),
                (float)attrs.GetDecimal("ambient", 0),
                (float)attrs.GetDecimal("camera", 0)); // LW is not engine dependent 
        }
        public bool LoadRTFactor()
        {
            // A missing rtfactor element makes real-time light loading fail. Each factor defaults
            // to 0.
            XmlNode node = Root.SelectSingleNode("rtfactor");
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            return LWHelper.SVSetRTLightMultipliers(LW,
                (float)attrs.GetDecimal("sunfactor", 0),
                (float)attrs.GetDecimal("ambientfactor", 0),
                (float)attrs.GetDecimal("camerafactor", 0)); // LW is not engine dependent 
        }

        /// <summary>
        /// The lwtype of style selects photorealistic (0, also the default) or nonphotorealistic
        /// (1). bprogressive reaches only the ray-traced setup. Any other value returns false
        /// without sending anything.
        /// </summary>
        public bool LoadStyle(bool bprogressive)
        {
            
            XmlNode node = Root.SelectSingleNode("style");
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);

            int lwtype = (int)attrs.GetDecimal("lwtype", 0);
            switch (lwtype) // lwtype is the same like indexer to directly referencing real type
            {
                case 0:
                    return LoadStylePhotoRealistic(node.SelectSingleNode("photorealistic"),bprogressive);
                case 1: // NonPhotorealistic
                    return LoadStyleNonPhotoRealistic(node.SelectSingleNode("nonphotorealistic"));
                default:
                    return false;
            }
            
        }
        /// <summary>
        /// Colour defaults to black and linewidth to 1, truncated to int before it is sent.
        /// </summary>
        private bool LoadStyleCartoon(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.Black);
            return LWHelper.SVSetStyleCartoon(LW ,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,(int)attrs.GetDecimal("linewidth",1)); // LW is not engine dependent 
        }
        /// <summary>
        /// Sent through SVSetStyleWashline. Defaults are a white colour, width 1, mottling 0.4 and
        /// wash 0.5.
        /// </summary>
        private bool LoadStyleWatercolor(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleWashline(LW, 
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("width",1),
                (float)attrs.GetDecimal("mottling",0.4M),
                (float)attrs.GetDecimal("wash",0.5M)); // LW is not engine dependent 
        }
        /// <summary>
        /// colorobject is passed before the colour channels, followed by line length and density,
        /// each defaulting to 0.5.
        /// </summary>
        private bool LoadStyleContour(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleContour(LW,
                attrs.GetBoolean("colorobject", false),
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("linelength",0.5M),
                (float )attrs.GetDecimal("linedensity",0.5M)); // LW is not engine dependent 
        }

        /// <summary>
        /// White colour by default. Width, wobbliness, curliness and tapering each default to 0.
        /// </summary>
        private bool LoadStyleHanddrawn(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleHandDrawn(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("width",0M),
                (float)attrs.GetDecimal("wobbliness",0),
                (float)attrs.GetDecimal("curliness",0),
                (float)attrs.GetDecimal("tapering",0)); // LW is not engine dependent 
        }
        /// <summary>
        /// Unlike contour, the colourobject flag goes last, after width, wobbliness, line length
        /// and line density.
        /// </summary>
        private bool LoadStyleHatch(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleHatch(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("width", 0),
                (float)attrs.GetDecimal("wobbliness", 0),
                (float)attrs.GetDecimal("linelength", 0),
                (float)attrs.GetDecimal("linedensity", 0),
                attrs.GetBoolean("colourobject",false)); // LW is not engine dependent 
        }
        /// <summary>
        /// White colour by default, and a gap width of 0.
        /// </summary>
        private bool LoadStyleInkPrint(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleInkPrint(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("gapwidth",0M)); // LW is not engine dependent 
        }
        /// <summary>
        /// Sends the three channels of surfacescolour followed by fifteen values in a fixed
        /// positional order that must match SVSetStyleLinesAndFillColour. Every numeric value
        /// defaults to 0 and every flag to false.
        /// </summary>
        private bool LoadStyleLinesFillAndColor(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("surfacescolour", Color.White);
            return LWHelper.SVSetStyleLinesAndFillColour(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("width", 0),
                attrs.GetBoolean("solidlines", false),
                (float)attrs.GetDecimal("erosianscale", 0),
                attrs.GetBoolean("postprocesslines", false),
                (float)attrs.GetDecimal("density", 0),
                attrs.GetBoolean("objectcolour", false),
                (float)attrs.GetDecimal("length", 0),
                (float)attrs.GetDecimal("variance", 0),
                (float)attrs.GetDecimal("angle", 0),
                (float)attrs.GetDecimal("variance2", 0),
                (float)attrs.GetDecimal("transparency",0),
                attrs.GetBoolean("useintensity",false),
                attrs.GetBoolean("contantcolour",false),
                (float)attrs.GetDecimal("strokewidth", 0M),
                (float)attrs.GetDecimal("lengthvariance",0)); // LW is not engine dependent 
        }

        /// <summary>
        /// Three colours are read: line, shadow and fill, each defaulting to white. Line width sits
        /// between the line colour and the shadow colour in the argument list.
        /// </summary>
        private bool LoadStyleLinesAndShadows(XmlNode node)
        {

            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color linecc = attrs.GetColor("xcplinecolour", Color.White);
            Color shadowcc = attrs.GetColor("xcpshadows", Color.White);
            Color fillcc = attrs.GetColor("xcpfill", Color.White);
            return LWHelper.SVSetStyleLinesAndShadow(LW,
                (float)linecc.R / 255.0f,
                (float)linecc.G / 255.0f,
                (float)linecc.B / 255.0f,
                (float)attrs.GetDecimal("linewidth", 0),
                (float)shadowcc.R / 255.0f,
                (float)shadowcc.G / 255.0f,
                (float)shadowcc.B / 255.0f,
                (float)fillcc.R / 255.0f,
                (float)fillcc.G / 255.0f,
                (float)fillcc.B / 255.0f); // LW is not engine dependent 
        }

        /// <summary>
        /// The only style here without a colour. It sends mark size, count and blend, each
        /// defaulting to 0.
        /// </summary>
        private bool LoadStyleOilPainting(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            return LWHelper.SVSetStyleOilPainting(LW,
                (float)attrs.GetDecimal("marksize",0),
                (float)attrs.GetDecimal("markcount",0),
                (float)attrs.GetDecimal("markblend",0)); // LW is not engine dependent 
        }
        /// <summary>
        /// Colour first, then line width, line count, wobbliness and curliness, each defaulting to
        /// 0.
        /// </summary>
        private bool LoadStyleRoughPencil(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleRoughPencil(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("linewidth",0),
                (float)attrs.GetDecimal("linescount",0),
                (float)attrs.GetDecimal("wobbliness",0),
                (float)attrs.GetDecimal("curliness",0)); // LW is not engine dependent 
        }

        /// <summary>
        /// Line width is passed before the colour here, unlike the other pencil and line styles.
        /// </summary>
        private bool LoadStyleSoftPencil(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleSoftPencil(LW,
                (float)attrs.GetDecimal("linewidth",0),                
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("bluriness",0),
                (float)attrs.GetDecimal("coverage",0),                
                (float)attrs.GetDecimal("scale",0)); // LW is not engine dependent 
        }
        /// <summary>
        /// Sends dot count (default 0) and the colors flag (default false) after the colour.
        /// </summary>
        private bool LoadStyleStipple(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleStipple(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("dotcount",0),                
                attrs.GetBoolean("colors",false)); // LW is not engine dependent 
        }
        /// <summary>
        /// Sends only a colour, defaulting to white.
        /// </summary>
        private bool LoadStyleVector(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleVector(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f); // LW is not engine dependent 
        }
        /// <summary>
        /// Tile shape is read as a decimal and sent as float, like the other tile values. The
        /// tilebg flag goes last.
        /// </summary>
        private bool LoadStyleMosaic(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            Color cc = attrs.GetColor("colour", Color.White);
            return LWHelper.SVSetStyleMosaic(LW,
                (float)cc.R / 255.0f,
                (float)cc.G / 255.0f,
                (float)cc.B / 255.0f,
                (float)attrs.GetDecimal("gapwidth",0),                
                (float)attrs.GetDecimal("tilesize",0),
                (float)attrs.GetDecimal("tileshape",0),
                (float)attrs.GetDecimal("gaptransparency",0),
                attrs.GetBoolean("tilebg",false)); // LW is not engine dependent 
        }
        /// <summary>
        /// The child's own lwtype picks one of fourteen styles, 0 to 13, and is separate from the
        /// lwtype of style. The standard render style is set to that number before the switch, so
        /// an unknown value has already been sent by the time false is returned.
        /// </summary>
        private bool LoadStyleNonPhotoRealistic(XmlNode node)
        {

            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int iproctype = (int)attrs.GetDecimal("lwtype", 0); // built-in default value
            if (!LWHelper.SVSetStandardRenderStyle(LW, iproctype)) // LW is not engine dependent 
            {
                return false;
            }
            switch (iproctype) // lwtype is the same like indexer to directly referencing real type
            {
                case 0: //Cartoon
                    return LoadStyleCartoon(node.SelectSingleNode("cartoon"));
                case 1: // Watercolor
                    return LoadStyleWatercolor(node.SelectSingleNode("watercolor"));
                case 2: //Contour
                    return LoadStyleContour(node.SelectSingleNode("contour"));                
                case 3: // Handdrawn
                    return LoadStyleHanddrawn(node.SelectSingleNode("handdrawn"));                
                case 4: // Hatch
                    return LoadStyleHatch(node.SelectSingleNode("hatch"));                
                case 5: // Ink print
                    return LoadStyleInkPrint(node.SelectSingleNode("inkprint"));                
                case 6: // Lines, fills and color
                    return LoadStyleLinesFillAndColor(node.SelectSingleNode("linesfillandcolour"));                
                case 7: // Lines and shadows
                    return LoadStyleLinesAndShadows(node.SelectSingleNode("linesandshadows"));                
                case 8: // Mosaic
                    return LoadStyleMosaic(node.SelectSingleNode("mosaic"));
                case 9: // Oilpainting
                    return LoadStyleOilPainting(node.SelectSingleNode("oilpainting"));
                case 10: // Rough pencil
                    return LoadStyleRoughPencil(node.SelectSingleNode("roughpencil"));                
                case 11: // Soft pencil
                    return LoadStyleSoftPencil(node.SelectSingleNode("softpencil"));                
                case 12: // Stipple
                    return LoadStyleStipple(node.SelectSingleNode("stipple"));                
                case 13: // Vector
                    // The vector style reads its settings from the hiddenlines child.
                    return LoadStyleVector(node.SelectSingleNode("hiddenlines"));
                default:                
                    return false;
            }
        }
        
        /// <summary>
        /// Turns the tone mapper on before sending its values. Exposure, contrast and saturation
        /// default to 2, shift to 0 and brightness to 0.35.
        /// </summary>
        private bool LoadTonemap()
        {
            XmlNode node = Root.SelectSingleNode("tonemap");
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetToneMapper(LW, true)) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetStyleToneMapExposure(LW, (float)attrs.GetDecimal("exposure", 2)))
            {
                return false;
            }
            if (!LWHelper.SVSetStyleToneMapContrast(LW, (float)attrs.GetDecimal("contrast", 2)))
            {
                return false;
            }
            if (!LWHelper.SVSetStyleToneMapSaturation(LW, (float)attrs.GetDecimal("saturation", 2)))
            {
                return false;
            }
            if (!LWHelper.SVSetStyleToneMapShift(LW, (float)attrs.GetDecimal("shift",0))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetStyleToneMapBrightness(LW,(float)attrs.GetDecimal("brightness",0.35M))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Ray-traced settings are sent first, then quality and tone map. Both of these are read
        /// from Root, not from the photorealistic node, and a missing quality or tonemap element
        /// makes the whole style load fail.
        /// </summary>
        private bool LoadStylePhotoRealistic(XmlNode node, bool bprogressive)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            // The arguments are positional and must stay in the order SVSetStyleRayTraced expects,
            // with bprogressive last.
            bool tmpbreal = LWHelper.SVSetStyleRayTraced(LW,
                attrs.GetBoolean("transparency", true), // has to be true, otherwise crash occurs on second attempt to load data
                attrs.GetBoolean("reflection", false),
                (int)attrs.GetDecimal("maxrefl", 2),
                (float)attrs.GetDecimal("minraycontrib", 41),
                (int)attrs.GetDecimal("maxraybounces",56),
                (int)attrs.GetDecimal("aaoversampling",9),
                attrs.GetBoolean("analyticaa",true),
                (int)attrs.GetDecimal("wrappedimagequality",1),
                attrs.GetBoolean("aaalpha",true),
                (int)attrs.GetDecimal("maxtransmissionbounces",1),
                (int)attrs.GetDecimal("qualityblurmaterial",0),
                attrs.GetBoolean("featurefollowingaa",false),
                (float)attrs.GetDecimal("mintransmissionraycontrib",5),
                (float)attrs.GetDecimal("minreflectionraycontrib",5),
                bprogressive); // LW is not engine dependent 
            if (!tmpbreal)
            {
                return false;
            }
            if (!LoadQuality())
            {
                return false;
            }
            if (!LoadTonemap())
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Sends the bounce gather type from quality (default 0), then light quality, model size,
        /// ambient intensity and blur material type. qualityshadows sets the sky sample count,
        /// defaulting to 100.
        /// </summary>
        private bool LoadQuality()
        {

            XmlNode node = Root.SelectSingleNode("quality");
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int type = (int)attrs.GetDecimal ("quality", 0);
            if (!LWHelper.SVSetBounceGatherType(LW, type)) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetQualityLight(LW, (int)attrs.GetDecimal("qualitylight", 2))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetQualityModelSize(LW, (int)attrs.GetDecimal("qualitymodelsize",3)))
            {
                return false;
            }
            if (!LWHelper.SVSetQualityAmbientIntensity(LW, (float)attrs.GetDecimal("ambientintensity",2))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetQualityMaterialBlurType(LW, (int)attrs.GetDecimal("qualityblurmaterialtype", 0))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetLightSkyNumberOfSamples(LW, (int)attrs.GetDecimal("qualityshadows",100))) // LW is not engine dependent 
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Background type 1 is set before its colour is sent.
        /// </summary>
        private bool LoadBGColor(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);

            if (!LWHelper.SVSetBGType(LW, 1)) // LW is not engine dependent 
            {
                return false;
            }

            Color cc = attrs.GetColor("bgcolour", Color.FromArgb(-3584));
            if (!LWHelper.SVSetBGColColor (LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets type 2, then eight colours: sky, ground, horizon ground and horizon sky, followed
        /// by their four reflection counterparts. The horizon blend, defaulting to 0, is sent last.
        /// </summary>
        private bool LoadBGHorizon(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);

            if (!LWHelper.SVSetBGType(LW, 2)) // LW is not engine dependent 
            {
                return false;
            }
            Color cc = attrs.GetColor("colsky", Color.FromArgb(-7226625));
            if (!LWHelper.SVSetBGHorSky (LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            cc = attrs.GetColor("colground", Color.FromArgb(-13146526));
            if (!LWHelper.SVSetBGHorGround(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            cc = attrs.GetColor("colhorizonground", Color.FromArgb(-13146526));
            if (!LWHelper.SVSetBGHorHorizonGround(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            cc = attrs.GetColor("colhorizonsky", Color.FromArgb(-7226625));
            if (!LWHelper.SVSetBGHorHorizonSky(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            cc = attrs.GetColor("colreflsky", Color.FromArgb(-7226625));
            if (!LWHelper.SVSetBGHorSkyRefl(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            cc = attrs.GetColor("colreflground", Color.FromArgb(-13146526));
            if (!LWHelper.SVSetBGHorGroundRefl(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            cc = attrs.GetColor("colreflhorizonground", Color.FromArgb(-7229519));
            if (!LWHelper.SVSetBGHorHorizonGroundRefl(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            cc = attrs.GetColor("colreflhorizonsky", Color.FromArgb(-3862));
            if (!LWHelper.SVSetBGHorHorizonSkyRefl(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }

            if (!LWHelper.SVSetBGHorHorizonBlend(LW, (float)attrs.GetDecimal ("horizonblend", 0M))) // LW is not engine dependent 
            {
                return false;
            }            
            return true;
        }
        /// <summary>
        /// Sets type 3, then the image file and the border colour. With usealsoasforeground, the
        /// same file also becomes the foreground image (type 4), and the imgmask child becomes
        /// required for the mask file, invert, alpha and offsets.
        /// </summary>
        private bool LoadBGImage(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);

            if (!LWHelper.SVSetBGType(LW, 3))
            {
                return false;
            }

            string filepath = attrs.GetString("filepath", "\\textures\\backgrounds\\bg_abstract2.jpg");
            if (!LWHelper.SVSetBGImageFile(LW, filepath)) // LW is not engine dependent 
            {
                return false;
            }
            Color cc = attrs.GetColor("bordercolour", Color.FromArgb(-4149504));
            if (!LWHelper.SVSetBGImageBorder(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            bool usealsoasforeground = attrs.GetBoolean("usealsoasforeground", false);            
            if (usealsoasforeground)
            {
                XmlNode imgmasknode = node.SelectSingleNode("imgmask");
                if (imgmasknode == null)
                {
                    return false;
                }
                XMLAttributes imgmaskattrs = new XMLAttributes(imgmasknode);

                if (!LWHelper.SVSetFGType(LW, 4))
                {
                    return false;
                }
                // The foreground uses the same path as the background image, including the default
                // path when filepath is absent.
                string fgfile = filepath;
                if (!LWHelper.SVSetFGFogImageFile(LW, fgfile)) // LW is not engine dependent 
                {
                    return false;
                }
                string maskfile = imgmaskattrs.GetString("maskpath", "\\textures\\backgrounds\\bg_abstract2.jpg");
                if (!LWHelper.SVSetFGFogImageMaskFile(LW, maskfile)) // LW is not engine dependent 
                {
                    return false;
                }
                bool invert = imgmaskattrs.GetBoolean("invertmask", false);
                if (!LWHelper.SVSetFGFogImageInvertMask(LW, invert)) // LW is not engine dependent 
                {
                    return false;
                }
                bool usealpha = imgmaskattrs.GetBoolean("usealpha", false);
                if (!LWHelper.SVSetFgFogImageUseAlpha(LW, usealpha)) // LW is not engine dependent 
                {
                    return false;
                }

                float x = (int)imgmaskattrs.GetDecimal("offsetx", 0);
                if (!LWHelper.SVSetFgFogImageOffsetX(LW, x)) // LW is not engine dependent 
                {
                    return false;
                }
                float y = (float)imgmaskattrs.GetDecimal("offsety", 0);
                if (!LWHelper.SVSetFgFogImageOffsetY(LW, y)) // LW is not engine dependent 
                {
                    return false;
                }
            }     
            return true;
        }

        /// <summary>
        /// Sets type 4, then a twist that defaults to 1 and is passed as double, then the HDRI file
        /// path.
        /// </summary>
        private bool LoadBGHDRI(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetBGType(LW, 4)) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetBGHDRITwist (LW, (double)attrs.GetDecimal("twist", 1))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetBGHDRIFile(LW, attrs.GetString("filepath", "unknown"))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        } 
        
        /// <summary>
        /// lwtype defaults to 1, colour. Case 0 returns true without sending any background type.
        /// Called from LoadLightSky as well as directly.
        /// </summary>
        public bool LoadBG()
        {

            XmlNode node = Root.SelectSingleNode("background");
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int lwtype = (int)attrs.GetDecimal("lwtype", 1);
            switch (lwtype)
            {
                case 0: // None
                    return true;
                case 1: // Color
                    return LoadBGColor(node.SelectSingleNode("colour"));
                case 2: // Horizon
                    return LoadBGHorizon(node.SelectSingleNode("horizon"));
                case 3: // Image
                    return LoadBGImage(node.SelectSingleNode("image"));
                case 4: // HDRI
                    return LoadBGHDRI(node.SelectSingleNode("hdri"));
                default:
                    return false;
            }
        }
        /// <summary>
        /// Sends foreground type 0 explicitly, unlike the background's none case, which makes no
        /// call.
        /// </summary>
        private bool LoadFGNone()
        {

            if (!LWHelper.SVSetFGType(LW, 0)) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets type 1, then colour, distance (default 1), maximum density (default 0.15) and the
        /// ignore-background flag.
        /// </summary>
        private bool LoadFGFog(XmlNode node)
        {

            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetFGType(LW, 1)) // LW is not engine dependent 
            {
                return false;
            }
            Color cc = attrs.GetColor("fogcolour", Color.FromArgb(-1));
            if (!LWHelper.SVSetFGFogColor(LW, (float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogDistance(LW, (float)attrs.GetDecimal("fogdist", 1))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogMaxDensity(LW, (float)attrs.GetDecimal("maxdensity",0.15M))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogIgnoreBG(LW, attrs.GetBoolean("fogignorebackground", false))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets type 2, then height and absolute Z (both default 444), maximum density (default
        /// 0.45), colour and the ignore-background flag.
        /// </summary>
        private bool LoadFGFogGround(XmlNode node)
        {

            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetFGType(LW, 2))
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogGroundHeight(LW, (float)attrs.GetDecimal("fogheight", 444))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogGroundAbsoluteZ(LW, (float)attrs.GetDecimal("fogground", 444))) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogGroundMaxDensity(LW, (float)attrs.GetDecimal("maxdensity", 0.45M))) // LW is not engine dependent 
            {
                return false;
            }
            Color cc = attrs.GetColor("fogcolour", Color.FromArgb(-1));
            if (!LWHelper.SVSetFGFogGroundColor(LW,(float)cc.R / 255.0f, (float)cc.G / 255.0f, (float)cc.B / 255.0f)) // LW is not engine dependent 
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogGroundIgnoreBG(LW, attrs.GetBoolean("fogignorebackground", false))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets type 3, then only the density, which defaults to 0.19.
        /// </summary>
        private bool LoadFGFogLight(XmlNode node)
        {

            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetFGType(LW, 3))
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogLightDensity(LW, (float)attrs.GetDecimal("fogdensity", 0.19M))) // LW is not engine dependent 
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Sets type 4 and sends only the file. Mask, invert, alpha and offset calls happen only in
        /// LoadBGImage.
        /// </summary>
        private bool LoadFGFogImage(XmlNode node)
        {

            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            if (!LWHelper.SVSetFGType(LW, 4))
            {
                return false;
            }
            if (!LWHelper.SVSetFGFogImageFile(LW, attrs.GetString("filepath", "textures\\foregrounds\\g0.jpg"))) // LW is not engine dependent 
            {
                return false;
            }
            return true;
        } 
        /// <summary>
        /// lwtype defaults to 0, so a foreground element without it sends type 0. The image case
        /// reads the image child of foreground.
        /// </summary>
        public bool LoadFG()
        {

            XmlNode node = Root.SelectSingleNode("foreground");
            if (node == null)
            {
                return false;
            }
            XMLAttributes attrs = new XMLAttributes(node);
            int lwtype = (int)attrs.GetDecimal("lwtype", 0);
            switch (lwtype)
            {
                case 0: // None
                    return LoadFGNone();
                case 1: // Fog
                    return LoadFGFog(node.SelectSingleNode("fog"));
                case 2: // Fog ground
                    return LoadFGFogGround(node.SelectSingleNode("fogground"));
                case 3: // Fog light
                    return LoadFGFogLight(node.SelectSingleNode("foglight"));
                case 4: // Fog image
                    return LoadFGFogImage(node.SelectSingleNode("image"));
                default:
                    return false;
            }
        }
    }
}
