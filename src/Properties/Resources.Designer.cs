namespace Birthday.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up the RTF texts that RichTextBox shows.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Birthday.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string CSVFileFormat {
            get {
                return ResourceManager.GetString("CSVFileFormat");
            }
        }
        
        internal static string CSVFilFormat {
            get {
                return ResourceManager.GetString("CSVFilFormat");
            }
        }
        
        internal static string CSVFilFormat_se {
            get {
                return ResourceManager.GetString("CSVFilFormat_se");
            }
        }
        
        internal static string Donate {
            get {
                return ResourceManager.GetString("Donate");
            }
        }
        
        internal static string Doner {
            get {
                return ResourceManager.GetString("Doner");
            }
        }
        
        internal static string Donera {
            get {
                return ResourceManager.GetString("Donera");
            }
        }
        
        internal static string Functionality {
            get {
                return ResourceManager.GetString("Functionality");
            }
        }
        
        internal static string Funktionalitet {
            get {
                return ResourceManager.GetString("Funktionalitet");
            }
        }
        
        internal static string Funktionalitet_se {
            get {
                return ResourceManager.GetString("Funktionalitet_se");
            }
        }
        
        internal static string License_key {
            get {
                return ResourceManager.GetString("License_key");
            }
        }
        
        internal static string License_nøgle {
            get {
                return ResourceManager.GetString("License_nøgle");
            }
        }
        
        internal static string License_nyckel {
            get {
                return ResourceManager.GetString("License_nyckel");
            }
        }
    }
}
