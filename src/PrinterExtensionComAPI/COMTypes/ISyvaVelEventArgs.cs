/*
 * Extends the context with a reason GUID and a detailed reason GUID, the request object that is
 * completed or cancelled, the calling application's name, and the parent window and modality for
 * any UI shown.
 */
using System;

namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISyvaVelEventArgs : ISyvaVelContext
    {
        Guid                            ReasonId            { get; }

        Guid                            DetailedReasonId    { get; }

        ISyvaVelRequest     Request             { get; }

        string                          SourceApplication   { get; }

        bool                            WindowModal         { get; }

        IntPtr                          WindowParent        { get; }
    }
}
