/*
 * Declares a void delegate for event handlers that receive one integer result.
 */
namespace NordaRio
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM type export.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGalmeZoControlEvents_OnViewRedactApplyEventHandler(int redactApplyResult);
}
