namespace EvmeMex.Properties {
    
    
    /// <summary>
    ///   The button and picture images of the library (Resources.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EvmeMex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap BTN_CAMERA_MANAGER {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BTN_CAMERA_MANAGER", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap BTN_CAMERA_SETTINGS {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BTN_CAMERA_SETTINGS", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap BTN_COLORPICKER {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BTN_COLORPICKER", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap BTN_FULLSCREEN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BTN_FULLSCREEN", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap BTN_MATERIAL_STUDIO {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BTN_MATERIAL_STUDIO", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap BTN_PRODUCTION {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BTN_PRODUCTION", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap BTN_SETTINGS {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BTN_SETTINGS", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_E {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_E", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_E_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_E_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_LOCK {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_LOCK", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_N {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_N", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_NE {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_NE", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_NE_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_NE_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_NW {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_NW", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_NW_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_NW_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_N_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_N_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_ORT {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_ORT", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_ORT_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_ORT_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_PERS {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_PERS", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_PERS_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_PERS_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_S {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_S", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_SE {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_SE", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_SE_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_SE_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_SW {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_SW", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_SW_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_SW_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_S_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_S_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_TOPVIEW {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_TOPVIEW", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_TOPVIEW_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_TOPVIEW_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_UNLOCK {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_UNLOCK", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_W {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_W", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CAMERA_W_D {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CAMERA_W_D", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CPU_accurate {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CPU_accurate", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CPU_fast {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CPU_fast", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap FRAME_SETTINGS {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FRAME_SETTINGS", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Previous {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Previous", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap RENDER_FRAME {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RENDER_FRAME", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap RENDER_FULLSCREEN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RENDER_FULLSCREEN", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap document_save {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("document_save", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap geometry_colors {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("geometry_colors", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap hidden_lines {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("hidden_lines", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap next {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("next", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap opengl {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("opengl", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap opengl_cont {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("opengl_cont", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap osk {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("osk", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap toggle_expand_icon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("toggle_expand_icon", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap toggle_icon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("toggle_icon", resourceCulture)));
            }
        }
    }
}
