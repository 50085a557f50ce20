namespace Resources {
    // Strongly typed access to App_GlobalResources/Phrases.resx, like Controls.Designer.cs.
    internal class Phrases {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Resources.Phrases", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                }
                return resourceMan;
            }
        }

        private static string Get(string name) { return ResourceManager.GetString(name); }

        internal static string AddingRecord { get { return Get("AddingRecord"); } }
        internal static string EditingRecord { get { return Get("EditingRecord"); } }
        internal static string InsertSuccessful { get { return Get("InsertSuccessful"); } }
        internal static string UpdateSuccessful { get { return Get("UpdateSuccessful"); } }
        internal static string DeleteSuccessful { get { return Get("DeleteSuccessful"); } }
        internal static string JavaScriptDeleteConfirm { get { return Get("JavaScriptDeleteConfirm"); } }
        internal static string FileIsInvalid { get { return Get("FileIsInvalid"); } }
        internal static string NoFileSelected { get { return Get("NoFileSelected"); } }
        internal static string IncorrectFileLength { get { return Get("IncorrectFileLength"); } }
        internal static string IncorrectFileFormat { get { return Get("IncorrectFileFormat"); } }
    }
}
