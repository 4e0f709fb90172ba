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
        /// Declared but not raised by any code in this class.
        /// </summary>
        public event EventHandler<TORNERIAPrintSchemaAsyncOperationEventArgs> Completed;

        /// <summary>
        /// Class constructor
        /// </summary>
        internal TORNERIAPrintSchemaAsyncOperation()
        {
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
