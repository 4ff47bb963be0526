using System.Drawing;

namespace RelRecibo.Properties
{
    /// <summary>
    /// The help pictures of dlgInformacao (sheet size, margins, layout). The pictures are not in
    /// the repository: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap HelpFolha { get { return new Bitmap(1, 1); } }
        internal static Bitmap HelpMargens { get { return new Bitmap(1, 1); } }
        internal static Bitmap LayoutHelper { get { return new Bitmap(1, 1); } }
    }
}
