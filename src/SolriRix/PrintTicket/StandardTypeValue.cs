namespace SolriRix.PrintTicket
{
    /// <summary>
    /// StandardType values, the keys of conflictStandardTypeTable; 0 is no standard.
    /// </summary>
    enum StandardTypeValue
    {
        PDFA_1 = 1,
        PDFA_2 = 2,
        PDFA_3 = 3,
        PDFE_1 = 4,
        PDFX_1a = 5,
        PDFX_3 = 6,
        PDFX_4 = 7
    }
}
