namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Limits are int.MinValue and int.MaxValue, so every Int32 value is in range.
    /// </summary>
    public class DefReservedNumber
    {
        public const int lowerLimit = -2147483648;
        public const int upperLimit = 2147483647;
        public const int defaultValue = 0;
        public const string featureName = "DocumentReserved";
        public const string optionName = "ReservedNumber";
        public const string scoredPropertyName = "ReservedNumber";
    }
}
