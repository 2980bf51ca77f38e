namespace AppList.Properties {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [DebuggerNonUserCode()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        static System.Resources.ResourceManager resourceMan;
        static System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("AppList.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back_disabled {
            get {
                object obj = ResourceManager.GetObject("back_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back_down {
            get {
                object obj = ResourceManager.GetObject("back_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back_normal {
            get {
                object obj = ResourceManager.GetObject("back_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back_over {
            get {
                object obj = ResourceManager.GetObject("back_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string btnIAccept {
            get {
                return ResourceManager.GetString("btnIAccept", resourceCulture);
            }
        }
        
        internal static string btnNoThanks {
            get {
                return ResourceManager.GetString("btnNoThanks", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap next_disabled {
            get {
                object obj = ResourceManager.GetObject("next_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap next_down {
            get {
                object obj = ResourceManager.GetObject("next_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap next_normal {
            get {
                object obj = ResourceManager.GetObject("next_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap next_over {
            get {
                object obj = ResourceManager.GetObject("next_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap short_narrow_disabled {
            get {
                object obj = ResourceManager.GetObject("short_narrow_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap short_narrow_down {
            get {
                object obj = ResourceManager.GetObject("short_narrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap short_narrow_normal {
            get {
                object obj = ResourceManager.GetObject("short_narrow_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap short_narrow_over {
            get {
                object obj = ResourceManager.GetObject("short_narrow_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string strAgreeUncheck {
            get {
                return ResourceManager.GetString("strAgreeUncheck", resourceCulture);
            }
        }
        
        internal static string strViewEULA {
            get {
                return ResourceManager.GetString("strViewEULA", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap toplogo7 {
            get {
                object obj = ResourceManager.GetObject("toplogo7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
