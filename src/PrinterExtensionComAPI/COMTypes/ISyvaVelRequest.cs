/*
 * A request that is either completed or cancelled with an integer status and a log message.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    public interface ISyvaVelRequest
    {
        void Cancel( int hrStatus, string bstrLogMessage );

        void Complete();
    }
}
