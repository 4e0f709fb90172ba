namespace NordaRio
{
    using System.Runtime;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Hidden from COM; managed handlers receive the viewer's numeric redaction result.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IGalmeZoControlEvents_OnViewRedactApplyEventHandler(int redactApplyResult);
}
