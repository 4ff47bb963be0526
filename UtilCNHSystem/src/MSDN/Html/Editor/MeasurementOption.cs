/*
 * Chooses whether a size is in pixels or a percentage.
 */
namespace MSDN.Html.Editor
{
    public enum MeasurementOption
    {
        /// <summary>
        /// Pixel is 0, so it is the default.
        /// </summary>
        Pixel,
        Percent
    }
}
