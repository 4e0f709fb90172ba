/*
 * Copies the scalar fields of a COM driver-event args object and wraps its request, queue, ticket
 * and the driver and user property bags in managed wrappers, all within one Initialize call. After
 * that, the getters return those copies and wrappers without calling COM again. Initialize logs
 * its start and end. On any exception it logs the exception as fatal and returns false, and the
 * fields already set before the failure stay in place. Before Initialize has run, every getter
 * returns its type's default, which is null for the wrappers and the string.
 */
using System;
using System.Reflection;

using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionLib;
using SolriRix;

namespace PrinterExtensionComAPI.COMWrappers
{
    /// <summary>
    /// The arguments of a driver event, with the queue, ticket, property bags and request of the
    /// COM event args wrapped once by Initialize.
    /// </summary>
    public class SyvaVelEventArgs : EventArgs, ISyvaVelEventArgs
    {
        private Guid m_ReasonId;
        private Guid m_DetailedReasonId;
        private string m_SourceApplication;
        private bool m_WindowModal;
        /// <summary>
        /// The parent window handle is stored as given, with no check.
        /// </summary>
        private IntPtr m_WindowParent;
        private SyvaVelRequest m_Request;
        private TORNERIAPrinterQueue m_Queue;
        private TORNERIAPrintSchemaTicket m_PrintSchemaTicket;
        private TORNERIAPrinterPropertyBag m_DriverProperties;
        private TORNERIAPrinterPropertyBag m_UserProperties;

        /// <summary>
        /// Class constructor
        /// </summary>
        internal SyvaVelEventArgs()
        {
        }

        /// <summary>
        /// Initialize the used properties
        /// </summary>
        /// <param name="eventArgs">IPrinterExtensionEventArgs interface</param>
        /// <returns></returns>
        public bool Initialize(IPrinterExtensionEventArgs eventArgs)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                // The scalars are read before any wrapping, so if a wrapper fails later these
                // fields still hold the event's values.
                m_ReasonId = eventArgs.ReasonId;
                m_DetailedReasonId = eventArgs.DetailedReasonId;
                m_SourceApplication = eventArgs.SourceApplication;
                // COM BOOL: any nonzero value is true.
                m_WindowModal = eventArgs.WindowModal != 0;
                m_WindowParent = eventArgs.WindowParent;

                // Each wrapper is created and then initialized from the matching COM member. The
                // bool results of the wrappers' Initialize calls are not checked, so this method
                // fails only when something throws.
                m_Request = new SyvaVelRequest();
                m_Request.Initialize(eventArgs.Request);
                m_Queue = new TORNERIAPrinterQueue();
                m_Queue.Initialize(eventArgs.PrinterQueue);
                m_PrintSchemaTicket = new TORNERIAPrintSchemaTicket();
                m_PrintSchemaTicket.Initialize(eventArgs.PrintSchemaTicket);
                m_DriverProperties = new TORNERIAPrinterPropertyBag();
                // The two bags get the same wrapper type and differ only by the type tag passed
                // with them.
                m_DriverProperties.Initialize(eventArgs.DriverProperties, TORNERIAPrintPropertyBagType.DriverProperties);
                m_UserProperties = new TORNERIAPrinterPropertyBag();
                m_UserProperties.Initialize(eventArgs.UserProperties, TORNERIAPrintPropertyBagType.UserProperties);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                // The method returns false instead of throwing, so callers must check the result:
                // after a failure, some getters may return null wrappers.
                return false;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        public Guid ReasonId { get { return m_ReasonId; } }

        public Guid DetailedReasonId { get { return m_DetailedReasonId; } }

        public ISyvaVelRequest Request { get { return m_Request; } }

        public string SourceApplication { get { return m_SourceApplication; } }

        public bool WindowModal { get { return m_WindowModal; } }

        public IntPtr WindowParent { get { return m_WindowParent; } }

        public ISPDPrinterQueue Queue { get { return m_Queue; } }

        public ISPDPrintSchemaTicket PrintSchemaTicket { get { return m_PrintSchemaTicket; } }

        public ISPDPrinterPropertyBag DriverProperties { get { return m_DriverProperties; } }

        public ISPDPrinterPropertyBag UserProperties { get { return m_UserProperties; } }
    }
}
