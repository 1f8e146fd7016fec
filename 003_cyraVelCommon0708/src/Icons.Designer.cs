namespace cyraVel.Common0708 {
    /// <summary>
    ///   A strongly-typed resource class, for looking up icons, images and other resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Icons {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Icons() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("cyraVel.Common0708.Icons", typeof(Icons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static global::System.Drawing.Icon btn1st {
            get {
                object obj = ResourceManager.GetObject("btn1st", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnAdd {
            get {
                object obj = ResourceManager.GetObject("btnAdd", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnAxNotes {
            get {
                object obj = ResourceManager.GetObject("btnAxNotes", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnCalcy {
            get {
                object obj = ResourceManager.GetObject("btnCalcy", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnCancel {
            get {
                object obj = ResourceManager.GetObject("btnCancel", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnClear {
            get {
                object obj = ResourceManager.GetObject("btnClear", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnDelete {
            get {
                object obj = ResourceManager.GetObject("btnDelete", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnDown {
            get {
                object obj = ResourceManager.GetObject("btnDown", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnEmail {
            get {
                object obj = ResourceManager.GetObject("btnEmail", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnFileNo {
            get {
                object obj = ResourceManager.GetObject("btnFileNo", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnFiles {
            get {
                object obj = ResourceManager.GetObject("btnFiles", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnFind {
            get {
                object obj = ResourceManager.GetObject("btnFind", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnLast {
            get {
                object obj = ResourceManager.GetObject("btnLast", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnLeft {
            get {
                object obj = ResourceManager.GetObject("btnLeft", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnLoad {
            get {
                object obj = ResourceManager.GetObject("btnLoad", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnOk {
            get {
                object obj = ResourceManager.GetObject("btnOk", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnPrint {
            get {
                object obj = ResourceManager.GetObject("btnPrint", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnRef {
            get {
                object obj = ResourceManager.GetObject("btnRef", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnReport {
            get {
                object obj = ResourceManager.GetObject("btnReport", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnRight {
            get {
                object obj = ResourceManager.GetObject("btnRight", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnSave {
            get {
                object obj = ResourceManager.GetObject("btnSave", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnSaveCtr {
            get {
                object obj = ResourceManager.GetObject("btnSaveCtr", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnSPad {
            get {
                object obj = ResourceManager.GetObject("btnSPad", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnUp {
            get {
                object obj = ResourceManager.GetObject("btnUp", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon btnUser {
            get {
                object obj = ResourceManager.GetObject("btnUser", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static byte[] csAbout {
            get {
                object obj = ResourceManager.GetObject("csAbout", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string csAbout1 {
            get {
                return ResourceManager.GetString("csAbout1", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap csBgImgC {
            get {
                object obj = ResourceManager.GetObject("csBgImgC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap csBgImgS {
            get {
                object obj = ResourceManager.GetObject("csBgImgS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] csHelp0506 {
            get {
                object obj = ResourceManager.GetObject("csHelp0506", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string csHelp05061 {
            get {
                return ResourceManager.GetString("csHelp05061", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Icon csIconC {
            get {
                object obj = ResourceManager.GetObject("csIconC", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon csIconS {
            get {
                object obj = ResourceManager.GetObject("csIconS", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap csLogo {
            get {
                object obj = ResourceManager.GetObject("csLogo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string csWarnty {
            get {
                return ResourceManager.GetString("csWarnty", resourceCulture);
            }
        }
        
        internal static byte[] licensing_public {
            get {
                object obj = ResourceManager.GetObject("licensing_public", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
