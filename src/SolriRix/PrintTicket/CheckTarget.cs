namespace SolriRix.PrintTicket
{
    /// <summary>
    /// What a Check or Set looks at: the range only (Base), the conflicts only (Conflict), or both
    /// (All). Default and FeatureValue are other names of All, so a feature that tests them runs
    /// its own conflict check and then the full check of the property.
    /// </summary>
    public enum CheckTarget
    {
        All,
        Base,
        Conflict,
        Default = All,
        FeatureValue = All
    }
}
