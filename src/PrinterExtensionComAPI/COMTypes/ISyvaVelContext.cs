/*
 * Bundles the queue, the print ticket and two property bags, one for driver and one for user
 * settings, behind read-only properties.
 */
namespace PrinterExtensionComAPI.COMTypes
{
    /*
     * 拡張モジュールの呼び出し要求の処理に必要なコンテキスト情報
     */
    public interface ISyvaVelContext
    {
        ISPDPrinterQueue          Queue            { get; }

        ISPDPrintSchemaTicket     PrintSchemaTicket{ get; }

        ISPDPrinterPropertyBag    DriverProperties { get; }

        ISPDPrinterPropertyBag    UserProperties   { get; }
    }
}
