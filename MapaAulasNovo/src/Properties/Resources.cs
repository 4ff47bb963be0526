namespace MapaAulasNovo.Properties
{
    /// <summary>
    /// The images the designers take from the module's resources (Resources.resx). There is no
    /// art in the repository, so GetObject gives null (a blank image).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("MapaAulasNovo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap search2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("search2"); }
        }
    }
}
