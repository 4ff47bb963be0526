/*
 * Converts lengths between millimetres, centimetres, inches, hundredths of an inch and device
 * pixels. The millimetre conversions chain the single-step methods, going from millimetres to
 * centimetres to inches. Pixel results are rounded only once, at the final inch-to-pixel step.
 */
using System;

namespace UtilCNHSystem
{
    public static class ConversoesMetricas
    {
        public static float MillimeterToHundredthOfInch(float Milimiter)
        {
            // For example, 25.4 mm becomes 2.54 cm, then 1 inch, then 100 hundredths.
            return InchsToHundredthOfInch(CentimeterToInchs(MillimeterToCentimeter(Milimiter)));
        }

        public static float MillimeterToInch(float Milimiter)
        {
            return CentimeterToInchs(MillimeterToCentimeter(Milimiter));
        }

        public static float CentimeterToInchs(float Centimeter)
        {
            // 2.54 cm per inch, so 5.08 cm gives 2 inches.
            return Centimeter / 2.54f;
        }

        public static float InchsToCentimeter(float Inchs)
        {
            return Inchs * 2.54f;
        }

        public static float InchsToHundredthOfInch(float Inchs)
        {
            return Inchs * 100;
        }

        public static int InchsToPixel(float inchs, int dpi)
        {
            // Math.Round to 0 digits rounds halves to even, so 2.5 pixels yields 2. For example, 1
            // inch at 96 dpi gives 96.
            return (int)Math.Round((inchs * dpi), 0);
        }

        public static int CentimeterToPixel(float Centimeter, int dpi)
        {
            return InchsToPixel(CentimeterToInchs(Centimeter), dpi);
        }

        public static float MillimeterToCentimeter(float Millimeter)
        {
            return Millimeter / float.Parse("10");
        }

        public static int MillimeterToPixel(float Millimeter, int dpi)
        {
            return CentimeterToPixel(MillimeterToCentimeter(Millimeter), dpi);
        }
    }
}
