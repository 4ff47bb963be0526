namespace Instrutores.Properties {
    // The screen's images (no art in the repository: GetObject gives null, and the captured
    // fingerprint falls back to a blank image).
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Instrutores.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap fingerprint2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("fingerprint2") ?? new System.Drawing.Bitmap(48, 48); }
        }
    }
}
