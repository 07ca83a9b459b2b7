namespace EvmeMex {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически при помощи такого средства, как ResGen
    // или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal strings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvmeMex.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Warning!
        ///
        ///Could not activate the camera.
        ///Perhaps something went wrong..
        /// </summary>
        internal static string ACTIVATECAMERAERROR {
            get {
                return ResourceManager.GetString("ACTIVATECAMERAERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Active camera.
        /// </summary>
        internal static string ACTIVECAMERA {
            get {
                return ResourceManager.GetString("ACTIVECAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ESC to cancel.
        /// </summary>
        internal static string BTN_RENDER_ESC {
            get {
                return ResourceManager.GetString("BTN_RENDER_ESC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ok.
        /// </summary>
        internal static string BUTTONOSK {
            get {
                return ResourceManager.GetString("BUTTONOSK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Camera manager.
        /// </summary>
        internal static string CAMERAMANAGER {
            get {
                return ResourceManager.GetString("CAMERAMANAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на CloneMaterial.
        /// </summary>
        internal static string CLONEMAT {
            get {
                return ResourceManager.GetString("CLONEMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ColorVisualMaterial.
        /// </summary>
        internal static string COLORMAT {
            get {
                return ResourceManager.GetString("COLORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Copying is completed.
        ///
        ///The file was copied to {0}.
        /// </summary>
        internal static string COPYFILE {
            get {
                return ResourceManager.GetString("COPYFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Copying is complete.
        /// </summary>
        internal static string COPYIMAGE {
            get {
                return ResourceManager.GetString("COPYIMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на CopyMaterial.
        /// </summary>
        internal static string COPYMAT {
            get {
                return ResourceManager.GetString("COPYMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Custom.
        /// </summary>
        internal static string CUSTOM {
            get {
                return ResourceManager.GetString("CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Custom setting.
        /// </summary>
        internal static string CUSTOMSETTING {
            get {
                return ResourceManager.GetString("CUSTOMSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Default.
        /// </summary>
        internal static string DEFAULT {
            get {
                return ResourceManager.GetString("DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Default.
        /// </summary>
        internal static string DEFAULTMATERIAL {
            get {
                return ResourceManager.GetString("DEFAULTMATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error when deleting materials..
        /// </summary>
        internal static string DEL_MATERRIAL_ERROR {
            get {
                return ResourceManager.GetString("DEL_MATERRIAL_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Are you sure you want to delete the archive {0} from library?.
        /// </summary>
        internal static string DELARC {
            get {
                return ResourceManager.GetString("DELARC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Are you sure you want to delete the archive {0} from library?
        ///
        ///It will delete even if there are other relative files in this folder..
        /// </summary>
        internal static string DELARC1 {
            get {
                return ResourceManager.GetString("DELARC1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete.
        /// </summary>
        internal static string DELETE {
            get {
                return ResourceManager.GetString("DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete Category and Materials.
        /// </summary>
        internal static string DELETE_CATEGORY_AND_MATERIALS {
            get {
                return ResourceManager.GetString("DELETE_CATEGORY_AND_MATERIALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete camera.
        /// </summary>
        internal static string DELETECAMERA {
            get {
                return ResourceManager.GetString("DELETECAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Could not delete camera..
        /// </summary>
        internal static string DELETECAMERAERROR {
            get {
                return ResourceManager.GetString("DELETECAMERAERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete camera?.
        /// </summary>
        internal static string DELETECAMERATITLE {
            get {
                return ResourceManager.GetString("DELETECAMERATITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Deleting default camera not allowed. While deleting this data won&apos;t be persisted..
        /// </summary>
        internal static string DELETEDEFAULTCAMERA {
            get {
                return ResourceManager.GetString("DELETEDEFAULTCAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Are you sure you want to delete the materials?.
        /// </summary>
        internal static string DELMAT {
            get {
                return ResourceManager.GetString("DELMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (tr): Delete category.
        /// </summary>
        internal static string DLG_TITLE_DELETE_CATEGORY {
            get {
                return ResourceManager.GetString("DLG_TITLE_DELETE_CATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete material.
        /// </summary>
        internal static string DLG_TITLE_DELMAT {
            get {
                return ResourceManager.GetString("DLG_TITLE_DELMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Drop MT_Native material here, e.g Drag from Model Browser.
        /// </summary>
        internal static string DROPMAT {
            get {
                return ResourceManager.GetString("DROPMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на _1.
        /// </summary>
        internal static string DUPLICATE {
            get {
                return ResourceManager.GetString("DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Full controls.
        /// </summary>
        internal static string EDITFULL {
            get {
                return ResourceManager.GetString("EDITFULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit material.
        /// </summary>
        internal static string EDITMAT {
            get {
                return ResourceManager.GetString("EDITMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Enter a name for the folder:.
        /// </summary>
        internal static string ENTERNAME {
            get {
                return ResourceManager.GetString("ENTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit Material.
        /// </summary>
        internal static string ENTMAT {
            get {
                return ResourceManager.GetString("ENTMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Could not clone the material.
        /// </summary>
        internal static string ERRCLONE {
            get {
                return ResourceManager.GetString("ERRCLONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Could not copy the material.
        /// </summary>
        internal static string ERRCOPY {
            get {
                return ResourceManager.GetString("ERRCOPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error when deleting the materials..
        /// </summary>
        internal static string ERRDEL {
            get {
                return ResourceManager.GetString("ERRDEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Choose an image file.
        /// </summary>
        internal static string ERRFILE {
            get {
                return ResourceManager.GetString("ERRFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error when copying the file.
        /// </summary>
        internal static string ERRFILECOPY {
            get {
                return ResourceManager.GetString("ERRFILECOPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Choose a folder not in MT_Native..
        /// </summary>
        internal static string ERRFOLDER {
            get {
                return ResourceManager.GetString("ERRFOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot find preview image for this category.
        /// </summary>
        internal static string ERRPREVIEW {
            get {
                return ResourceManager.GetString("ERRPREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error when saving materials.
        /// </summary>
        internal static string ERRSAVE {
            get {
                return ResourceManager.GetString("ERRSAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Could not save the material.
        ///
        ///Please download &quot;MT_Exporter_Import Standalone&quot; using Help &gt;Online Resources &gt; Model States for more information..
        /// </summary>
        internal static string ERRSAVEMAT {
            get {
                return ResourceManager.GetString("ERRSAVEMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to render preview images for this template! Please compile the material in AS first and then re-run this function..
        /// </summary>
        internal static string FAILBITMAPS {
            get {
                return ResourceManager.GetString("FAILBITMAPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Fail to initialize the material editor..
        /// </summary>
        internal static string FAILINIT {
            get {
                return ResourceManager.GetString("FAILINIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to load {0}
        ///
        ///{1}.
        /// </summary>
        internal static string FAILLOAD {
            get {
                return ResourceManager.GetString("FAILLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to save image file..
        /// </summary>
        internal static string FAILSAVEIMG {
            get {
                return ResourceManager.GetString("FAILSAVEIMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to acquire model state view..
        /// </summary>
        internal static string FAILSESSVIEW {
            get {
                return ResourceManager.GetString("FAILSESSVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to load the template..
        /// </summary>
        internal static string FAILTOLOAD {
            get {
                return ResourceManager.GetString("FAILTOLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на File Copy.
        /// </summary>
        internal static string FILECOPY {
            get {
                return ResourceManager.GetString("FILECOPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на File &quot;{0}&quot; already exists..
        /// </summary>
        internal static string FILEEXISTS {
            get {
                return ResourceManager.GetString("FILEEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Folder &quot;{0}&quot; already exists..
        /// </summary>
        internal static string FOLDEREXISTS {
            get {
                return ResourceManager.GetString("FOLDEREXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New Folder.
        /// </summary>
        internal static string FOLDERNAME {
            get {
                return ResourceManager.GetString("FOLDERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (tr): no materials found.
        /// </summary>
        internal static string FT_NOMATERIALS {
            get {
                return ResourceManager.GetString("FT_NOMATERIALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Full controls.
        /// </summary>
        internal static string FULLCONTROLS {
            get {
                return ResourceManager.GetString("FULLCONTROLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The materials with Advanced Render Setup, e.g Wall Mix, cannot be supported in Full controls.
        /// </summary>
        internal static string FULLCONTROLSWRONG {
            get {
                return ResourceManager.GetString("FULLCONTROLSWRONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Full preview.
        /// </summary>
        internal static string FULLPREVIEW {
            get {
                return ResourceManager.GetString("FULLPREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Full screen.
        /// </summary>
        internal static string FULLSCREEN {
            get {
                return ResourceManager.GetString("FULLSCREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Would you like to generate a thumbnail for this material?.
        /// </summary>
        internal static string GENTHUMBS {
            get {
                return ResourceManager.GetString("GENTHUMBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Generate Thumbnail.
        /// </summary>
        internal static string GENTHUMBSTITLE {
            get {
                return ResourceManager.GetString("GENTHUMBSTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Invalid name.
        /// </summary>
        internal static string INVALIDNAME {
            get {
                return ResourceManager.GetString("INVALIDNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Layer Material.
        /// </summary>
        internal static string LAYERMAT {
            get {
                return ResourceManager.GetString("LAYERMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to load thumbnail.
        /// </summary>
        internal static string LOADFAIL {
            get {
                return ResourceManager.GetString("LOADFAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Material editor failed to initialize..
        /// </summary>
        internal static string MATEDFAILINIT {
            get {
                return ResourceManager.GetString("MATEDFAILINIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Please only use alphanumeric characters for all asset names..
        /// </summary>
        internal static string MATERIALALPHANUM {
            get {
                return ResourceManager.GetString("MATERIALALPHANUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Material with this name already exists. Please rename..
        /// </summary>
        internal static string MATERIALBADNAME {
            get {
                return ResourceManager.GetString("MATERIALBADNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Material scale set-up.
        /// </summary>
        internal static string MATERIALSCALE {
            get {
                return ResourceManager.GetString("MATERIALSCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на A material with this name already exists..
        /// </summary>
        internal static string MATEXIST {
            get {
                return ResourceManager.GetString("MATEXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to load the material shader..
        /// </summary>
        internal static string MATFAILLOAD {
            get {
                return ResourceManager.GetString("MATFAILLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The material templates is failed or unsupported. Use default material instead..
        /// </summary>
        internal static string MATTEMPWRONG {
            get {
                return ResourceManager.GetString("MATTEMPWRONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ModelMaterial.
        /// </summary>
        internal static string MODELMAT {
            get {
                return ResourceManager.GetString("MODELMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New camera.
        /// </summary>
        internal static string NEWCAMERA {
            get {
                return ResourceManager.GetString("NEWCAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New Folder.
        /// </summary>
        internal static string NEWFOLDER {
            get {
                return ResourceManager.GetString("NEWFOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New Material.
        /// </summary>
        internal static string NEWMAT {
            get {
                return ResourceManager.GetString("NEWMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Advanced features is not supported for this script template. Please disable them first..
        /// </summary>
        internal static string NO_ADV_RENDER {
            get {
                return ResourceManager.GetString("NO_ADV_RENDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The license is expired..
        /// </summary>
        internal static string NOADVLICENSE {
            get {
                return ResourceManager.GetString("NOADVLICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The scene should have at least one camera..
        /// </summary>
        internal static string NOCAMERAS {
            get {
                return ResourceManager.GetString("NOCAMERAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No camera.
        /// </summary>
        internal static string NOCAMERASTITLE {
            get {
                return ResourceManager.GetString("NOCAMERASTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to load material categories..
        /// </summary>
        internal static string NOMATCAT {
            get {
                return ResourceManager.GetString("NOMATCAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No material selected..
        /// </summary>
        internal static string NOMATERIAL {
            get {
                return ResourceManager.GetString("NOMATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to find MT_Native material &quot;{0}&quot; in &quot;{1}&quot;. Please choose it from file..
        /// </summary>
        internal static string NOMATTEMP {
            get {
                return ResourceManager.GetString("NOMATTEMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to link or import the material template..
        /// </summary>
        internal static string NOTREADTEMPCON {
            get {
                return ResourceManager.GetString("NOTREADTEMPCON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cartoon.
        /// </summary>
        internal static string NPR_CARTOON {
            get {
                return ResourceManager.GetString("NPR_CARTOON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Color wash.
        /// </summary>
        internal static string NPR_COLORWASH {
            get {
                return ResourceManager.GetString("NPR_COLORWASH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Contour.
        /// </summary>
        internal static string NPR_CONTOUR {
            get {
                return ResourceManager.GetString("NPR_CONTOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Hand drawn.
        /// </summary>
        internal static string NPR_HANDDRAWN {
            get {
                return ResourceManager.GetString("NPR_HANDDRAWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Hatch.
        /// </summary>
        internal static string NPR_HATCH {
            get {
                return ResourceManager.GetString("NPR_HATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Hidden lines.
        /// </summary>
        internal static string NPR_HIDDENLINES {
            get {
                return ResourceManager.GetString("NPR_HIDDENLINES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ink print.
        /// </summary>
        internal static string NPR_INKPRINT {
            get {
                return ResourceManager.GetString("NPR_INKPRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Lines color.
        /// </summary>
        internal static string NPR_LINESCOLOR {
            get {
                return ResourceManager.GetString("NPR_LINESCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Lines shadows.
        /// </summary>
        internal static string NPR_LINESSHADOWS {
            get {
                return ResourceManager.GetString("NPR_LINESSHADOWS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Mosaic.
        /// </summary>
        internal static string NPR_MOSAIC {
            get {
                return ResourceManager.GetString("NPR_MOSAIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Oil paint.
        /// </summary>
        internal static string NPR_OILPAINT {
            get {
                return ResourceManager.GetString("NPR_OILPAINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Rough pencil.
        /// </summary>
        internal static string NPR_ROUGHPENCIL {
            get {
                return ResourceManager.GetString("NPR_ROUGHPENCIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Soft pencil.
        /// </summary>
        internal static string NPR_SOFTPENCIL {
            get {
                return ResourceManager.GetString("NPR_SOFTPENCIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Stipple.
        /// </summary>
        internal static string NPR_STIPPLE {
            get {
                return ResourceManager.GetString("NPR_STIPPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Opening Window.
        /// </summary>
        internal static string OPENLW {
            get {
                return ResourceManager.GetString("OPENLW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Replace the existing file?.
        /// </summary>
        internal static string OVERWRITEFILE {
            get {
                return ResourceManager.GetString("OVERWRITEFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Photo-realistic.
        /// </summary>
        internal static string PHOTOREALISTIC {
            get {
                return ResourceManager.GetString("PHOTOREALISTIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на By pixel {0}x{0}.
        /// </summary>
        internal static string PIXEL {
            get {
                return ResourceManager.GetString("PIXEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на By pixel.
        /// </summary>
        internal static string PIXELTITLE {
            get {
                return ResourceManager.GetString("PIXELTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Production.
        /// </summary>
        internal static string PRODUCTION {
            get {
                return ResourceManager.GetString("PRODUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &quot;Are you sure you want to delete the &apos;{0}&apos; category and materials it contains? &quot;.
        /// </summary>
        internal static string QSTN_DELETE_CATEGORY {
            get {
                return ResourceManager.GetString("QSTN_DELETE_CATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Are you sure you want to delete the material(s)?.
        /// </summary>
        internal static string QSTN_DELMAT {
            get {
                return ResourceManager.GetString("QSTN_DELMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Aspect ratio.
        /// </summary>
        internal static string RATIO {
            get {
                return ResourceManager.GetString("RATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Register thumbnail.
        /// </summary>
        internal static string REGTHUMB {
            get {
                return ResourceManager.GetString("REGTHUMB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Rename Category and Materials.
        /// </summary>
        internal static string RENAME_CATEGORY_AND_MATERIALS {
            get {
                return ResourceManager.GetString("RENAME_CATEGORY_AND_MATERIALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Rename material.
        /// </summary>
        internal static string RENAMEMAT {
            get {
                return ResourceManager.GetString("RENAMEMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Renaming materials.
        /// </summary>
        internal static string RENMAT {
            get {
                return ResourceManager.GetString("RENMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Replace material.
        /// </summary>
        internal static string REPLACEMAT {
            get {
                return ResourceManager.GetString("REPLACEMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Saving thumbnail.
        /// </summary>
        internal static string SAVEMAT {
            get {
                return ResourceManager.GetString("SAVEMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на  Saving materials.
        /// </summary>
        internal static string SAVEMATERIAL {
            get {
                return ResourceManager.GetString("SAVEMATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Saving.
        /// </summary>
        internal static string SAVEMATERIALTITLE {
            get {
                return ResourceManager.GetString("SAVEMATERIALTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Please specify the path of material library..
        /// </summary>
        internal static string SELECTLIBPATH {
            get {
                return ResourceManager.GetString("SELECTLIBPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на By size {0}x{0} mm.
        /// </summary>
        internal static string SIZEMM {
            get {
                return ResourceManager.GetString("SIZEMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Stop rendering.
        /// </summary>
        internal static string STOPRENDER {
            get {
                return ResourceManager.GetString("STOPRENDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Scale.
        /// </summary>
        internal static string STR_SCALE {
            get {
                return ResourceManager.GetString("STR_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Are you sure you want to delete the selected material?.
        /// </summary>
        internal static string SUREDEL {
            get {
                return ResourceManager.GetString("SUREDEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Do you want to replace materials in the scene already in use..
        /// </summary>
        internal static string SUREREPLACE {
            get {
                return ResourceManager.GetString("SUREREPLACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to get instance My.Application.MEditorRef..
        /// </summary>
        internal static string TF_MEDITORREFNULL {
            get {
                return ResourceManager.GetString("TF_MEDITORREFNULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Copy to clipboard.
        /// </summary>
        internal static string TOOLTIP_BTNC {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Current Motion State.
        /// </summary>
        internal static string TOOLTIP_BTNCM {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNCM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на East.
        /// </summary>
        internal static string TOOLTIP_BTNE {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Fullscreen.
        /// </summary>
        internal static string TOOLTIP_BTNFS {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNFS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Define Look Up table of Current Motion State for the object.
        /// </summary>
        internal static string TOOLTIP_BTNLU {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNLU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Load the sphere and plane scene to preview.
        /// </summary>
        internal static string TOOLTIP_BTNLW {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNLW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Maximal Motion State.
        /// </summary>
        internal static string TOOLTIP_BTNMS {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на North.
        /// </summary>
        internal static string TOOLTIP_BTNN {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Northeast.
        /// </summary>
        internal static string TOOLTIP_BTNNE {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Northwest.
        /// </summary>
        internal static string TOOLTIP_BTNNW {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNNW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit material.
        /// </summary>
        internal static string TOOLTIP_BTNOP {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Preview images.
        /// </summary>
        internal static string TOOLTIP_BTNPV {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNPV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Rerender the perview images.
        /// </summary>
        internal static string TOOLTIP_BTNRTS {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNRTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на South.
        /// </summary>
        internal static string TOOLTIP_BTNS {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Southeast.
        /// </summary>
        internal static string TOOLTIP_BTNSE {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Southwest.
        /// </summary>
        internal static string TOOLTIP_BTNSW {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNSW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Take a snapshot to create a thumbnail for storing as a new material..
        /// </summary>
        internal static string TOOLTIP_BTNTV {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNTV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на West.
        /// </summary>
        internal static string TOOLTIP_BTNW {
            get {
                return ResourceManager.GetString("TOOLTIP_BTNW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Requires CPU and most accurate..
        /// </summary>
        internal static string TOOLTIP_cbRender_CPU_accurate {
            get {
                return ResourceManager.GetString("TOOLTIP_cbRender_CPU_accurate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Requires only CPU and would take longer..
        /// </summary>
        internal static string TOOLTIP_cbRender_CPU_simple {
            get {
                return ResourceManager.GetString("TOOLTIP_cbRender_CPU_simple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Requires CPU and GPU and runtimes faster..
        /// </summary>
        internal static string TOOLTIP_cbRender_GPU {
            get {
                return ResourceManager.GetString("TOOLTIP_cbRender_GPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Translate category.
        /// </summary>
        internal static string TRANSLATE_CATEGORY {
            get {
                return ResourceManager.GetString("TRANSLATE_CATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Translate Material.
        /// </summary>
        internal static string TRANSLATEMAT {
            get {
                return ResourceManager.GetString("TRANSLATEMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Unknown shading model. Using Photo-realistic instead..
        /// </summary>
        internal static string UNKSHADER {
            get {
                return ResourceManager.GetString("UNKSHADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Unsupported material {0}.
        ///Material cannot be saved in the scene..
        /// </summary>
        internal static string UNSUPPORTMAT {
            get {
                return ResourceManager.GetString("UNSUPPORTMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Validation Category Name.
        /// </summary>
        internal static string VALIDATION_CATEGORY_NAME {
            get {
                return ResourceManager.GetString("VALIDATION_CATEGORY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на A higher-level category already exists with the specified name..
        /// </summary>
        internal static string WARNING_CATEGORY_RENAME_EXISTS {
            get {
                return ResourceManager.GetString("WARNING_CATEGORY_RENAME_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Warning.
        /// </summary>
        internal static string WARNING_TITLE {
            get {
                return ResourceManager.GetString("WARNING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Do you want to replace materials in the scene already in use?.
        /// </summary>
        internal static string WOULDREPLACE {
            get {
                return ResourceManager.GetString("WOULDREPLACE", resourceCulture);
            }
        }
    }
}
