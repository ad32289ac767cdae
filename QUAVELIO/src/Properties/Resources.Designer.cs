namespace QUAVELIO.Properties {
    
    
    /// <summary>
    /// Ressourcen des Programms: die Bilder für Verbindung, Suche und Protokoll.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("QUAVELIO.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap network_connect {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("network_connect")));
            }
        }
        
        internal static global::System.Drawing.Bitmap WLAN {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("WLAN")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Import {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Import")));
            }
        }
    }
}
