namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Default output intents of GetDefault: no ICC profile up to PDF/A-3, a CMYK printing
    /// profile (OutputIntentParamDef.USWebCoatedSWOPv2) for the later standards.
    /// </summary>
    enum OutputIntentColorProfileValue
    {
        Others = OutputIntentParamDef.NoUseIccProfile,
        User_Profile = OutputIntentParamDef.USWebCoatedSWOPv2
    }
}
