namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Bits of conflictManageFlag held by the features; each is the BitFlag of its row in the
    /// TORNERIAConflict tables.
    /// </summary>
    static class ConflictManageFlag
    {
        internal const long SilentModeOn = TORNERIAConflict.BIT_FLAG_SILENTMODE_ON;
        internal const long StandardTypePDFA_1 = TORNERIAConflict.BIT_FLAG_STANDARD_A_1B;
        internal const long StandardTypePDFA_2 = TORNERIAConflict.BIT_FLAG_STANDARD_A_2B;
        internal const long StandardTypePDFA_3 = TORNERIAConflict.BIT_FLAG_STANDARD_A_3B;
        internal const long StandardTypePDFE_1 = TORNERIAConflict.BIT_FLAG_STANDARD_X_1A_2001;
        internal const long StandardTypePDFX_1a = TORNERIAConflict.BIT_FLAG_STANDARD_X_1A_2003;
        internal const long StandardTypePDFX_3 = TORNERIAConflict.BIT_FLAG_STANDARD_X_3_2002;
        internal const long StandardTypePDFX_4 = TORNERIAConflict.BIT_FLAG_STANDARD_X_3_2003;
    }
}
