namespace TorlaNor5PreInstallation {
    /// <summary>
    ///   A strongly-typed resource class for the strings in Resource1.resx.
    /// </summary>
    internal class Resource1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TorlaNor5PreInstallation.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Checking { get { return ResourceManager.GetString("Checking"); } }
        
        internal static string Refresh { get { return ResourceManager.GetString("Refresh"); } }
        
        internal static string StatusFree { get { return ResourceManager.GetString("StatusFree"); } }
        
        internal static string StatusUsed { get { return ResourceManager.GetString("StatusUsed"); } }
        
        internal static string WarningText { get { return ResourceManager.GetString("WarningText"); } }
        
        internal static string WarningTitle { get { return ResourceManager.GetString("WarningTitle"); } }
    }
}
