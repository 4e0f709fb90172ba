using System;
using System.Linq;
using System.Reflection;

using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionLib;
using SolriRix;

namespace PrinterExtensionComAPI.COMWrappers
{
    /// <summary>
    ///  Represents an asynchronous Print Schema construction operation.
    ///  This PrintSchema interface is used to synchronize to PrintSchema construction operation.
    /// </summary>
    internal class TORNERIAPrintSchemaAsyncOperation : ISPDPrintSchemaAsyncOperation
    {
        /// <summary>
        ///  A specific PrintSchemaAsyncOperation from PrinterExtension COM
        /// </summary>
        private PrintSchemaAsyncOperation m_AsyncOperation;

        /// <summary>
        /// Raised when the operation's own Completed event arrives, with the ticket wrapped.
        /// </summary>
        public event EventHandler<TORNERIAPrintSchemaAsyncOperationEventArgs> Completed;

        /// <summary>
        /// Class constructor
        /// </summary>
        internal TORNERIAPrintSchemaAsyncOperation()
        {
        }

        /// <summary>
        /// Initialize the used properties
        /// </summary>
        /// <param name="asyncOperation">PrintSchemaAsyncOperation interface</param>
        /// <returns></returns>
        public bool Initialize(PrintSchemaAsyncOperation asyncOperation)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_AsyncOperation = asyncOperation;
                m_AsyncOperation.Completed += OnCompleted;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return false;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        //Receiver of the operation's Completed event
        private void OnCompleted(IPrintSchemaTicket pTicket, int hrOperation)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                TORNERIAPrintSchemaTicket ticket = new TORNERIAPrintSchemaTicket();
                ticket.Initialize(pTicket);
                TORNERIAPrintSchemaAsyncOperationEventArgs eventArgs = new TORNERIAPrintSchemaAsyncOperationEventArgs();
                eventArgs.Initialize(ticket, hrOperation);
                Completed?.Invoke(this, eventArgs);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// The Cancel method cancels the semantic processing operation if is in progress.
        /// </summary>
        public void Cancel()
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_AsyncOperation.Cancel();
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// Initiates the semantic processing operation.
        /// </summary>
        public void Start()
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                // Failures are logged and swallowed; the caller cannot tell whether the operation
                // started.
                m_AsyncOperation.Start();
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }
    }
}
