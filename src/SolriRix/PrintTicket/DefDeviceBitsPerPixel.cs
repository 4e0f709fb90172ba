/*
 * Pins the DeviceBitsPerPixel property of the PageOutputColor Color option to 24, because its
 * lower limit, upper limit and default all equal 24.
 */
namespace SolriRix.PrintTicket
{
    public class DefDeviceBitsPerPixel
    {
        public const int lowerLimit = 24;
        public const int upperLimit = 24;
        public const int defaultValue = 24;
        public const string featureName = "PageOutputColor";
        public const string optionName = "Color";
        public const string scoredPropertyName = "DeviceBitsPerPixel";
    }
}
