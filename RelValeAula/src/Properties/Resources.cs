using System.Drawing;

namespace RelValeAula.Properties
{
    /// <summary>
    /// The picture of the Visualizar button (btnVisualizarNew). The picture is not in the
    /// repository: a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap visualizar2 { get { return new Bitmap(16, 16); } }
    }
}
