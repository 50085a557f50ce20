namespace Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Controls {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Controls() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Controls", global::System.Reflection.Assembly.Load("App_GlobalResources"));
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
        
        internal static string ButtonText_Cancel {
            get {
                return ResourceManager.GetString("ButtonText_Cancel", resourceCulture);
            }
        }
        
        internal static string ButtonText_Delete {
            get {
                return ResourceManager.GetString("ButtonText_Delete", resourceCulture);
            }
        }
        
        internal static string ButtonText_Preview {
            get {
                return ResourceManager.GetString("ButtonText_Preview", resourceCulture);
            }
        }
        
        internal static string ButtonText_Return {
            get {
                return ResourceManager.GetString("ButtonText_Return", resourceCulture);
            }
        }
        
        internal static string ButtonText_Save {
            get {
                return ResourceManager.GetString("ButtonText_Save", resourceCulture);
            }
        }
        
        internal static string ButtonText_Submit {
            get {
                return ResourceManager.GetString("ButtonText_Submit", resourceCulture);
            }
        }
        
        internal static string ButtonText_Update {
            get {
                return ResourceManager.GetString("ButtonText_Update", resourceCulture);
            }
        }
    }
}
