namespace Online.SolleVia.Resources {
    /// <summary>
    ///   Application strings from ApplicationResourses.resx, looked up by key: Get(key) from code,
    ///   and the indexer for XAML bindings such as {Binding language[OKButtonText]}.
    /// </summary>
    public class ApplicationResourses {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Online.SolleVia.Resources.ApplicationResourses", typeof(ApplicationResourses).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public string this[string key] {
            get {
                return Get(key);
            }
        }
        
        public string Get(string key) {
            return ResourceManager.GetString(key, resourceCulture);
        }
    }
}
