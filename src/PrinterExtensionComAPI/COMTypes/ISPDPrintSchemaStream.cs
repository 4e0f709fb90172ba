/*
 * Defines two GUIDs that name a reason for communication between the driver and other code, plus
 * an EventArgs type that carries the print ticket and HRESULT of an asynchronous print-schema
 * operation. The args object can only be created inside its own assembly and gets its values
 * through Initialize, which also writes START and END trace lines through SolriRix.Log. The two
 * properties only return what Initialize stored.
 */
using System;

namespace PrinterExtensionComAPI.COMTypes
{
    //https://msdn.microsoft.com/ja-jp/library/jj950975(v=vs.85).aspx#Reasons
    /// <summary>
    /// ドライバと他コード部分との通信用イベントガイド
    /// </summary>
    public static class SyvaVelReason
    {
        /// <summary>
        /// 「印刷環境設定」などから通信 
        /// </summary>
        public static System.Guid PrintPreferences = new Guid("{ec8f261f-267c-469f-b5d6-3933023c29cc}");
        /// <summary>
        /// どうやらスプーラーから通信
        /// </summary>
        public static System.Guid DriverEvent = new Guid("{23bb1328-63de-4293-915b-a6a23d929acb}");
    }


    /// <summary>
    /// 非同期非イベントなんですが
    /// </summary>
    public class TORNERIAPrintSchemaAsyncOperationEventArgs : EventArgs
    {
        private ISPDPrintSchemaTicket m_PrintTicket;
        private int m_hrOperation;

        /// <summary>
        /// With no public constructor, outside code only receives instances; until Initialize runs,
        /// PrintTicket is null and HResultOperation is 0.
        /// </summary>
        internal TORNERIAPrintSchemaAsyncOperationEventArgs() { }

        /// <summary>
        /// Stores both values as given and returns true; neither argument is checked, so a null
        /// ticket is kept as null.
        /// </summary>
        public bool Initialize(ISPDPrintSchemaTicket printTicket, int hrOperation)
        {
            SolriRix.Log.TRACE(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "START");
            try
            {
                this.m_PrintTicket = printTicket;
                this.m_hrOperation = hrOperation;
            }
            catch (System.Exception e)
            {
                SolriRix.Log.FATAL(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return false;
            }
            SolriRix.Log.TRACE(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "END");
            return true;
        }

        /// <summary>
        /// プリチケ処理
        /// </summary>
        public ISPDPrintSchemaTicket PrintTicket
        {
            get { return this.m_PrintTicket; }
        }

        /// <summary>
        /// 非同期非イベント終了後のエラーコード
        /// </summary>
        public int HResultOperation
        {
            get { return this.m_hrOperation; }
        }
    }
}
