/*
 * Three-way choice for scroll bar display.
 */
namespace MSDN.Html.Editor
{
    public enum DisplayScrollBarOption
    {
        /// <summary>
        /// Implicit values are Yes 0, No 1 and Auto 2.
        /// </summary>
        Yes,
        No,
        Auto
    }
}
