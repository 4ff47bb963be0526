namespace Parametros2.Properties {
    // The screen's images (no art in the repository: GetObject gives null and the buttons show
    // their text only).
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Parametros2.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap save2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("save2"); }
        }

        internal static System.Drawing.Bitmap delete2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete2"); }
        }
    }
}
