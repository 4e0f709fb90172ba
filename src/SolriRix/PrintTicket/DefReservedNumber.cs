/*
 * Holds constant limits, a default value and print ticket names for a reserved number setting.
 */
namespace SolriRix.PrintTicket
{
    public class DefReservedNumber
    {
        /// <summary>
        /// These limits span the whole int range.
        /// </summary>
        public const int lowerLimit = int.MinValue;
        public const int upperLimit = int.MaxValue;
        public const int defaultValue = 0;
        public const string featureName = "DocumentReserved";
        public const string optionName = "ReservedNumber";
        public const string scoredPropertyName = "ReservedNumber";
    }
}
