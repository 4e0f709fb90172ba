/*
 * Holds one COM printer extension request and closes it, either by completing it or by cancelling
 * it with a status code and log message. Initialize must run first to store the request. Cancel
 * and Complete forward straight to it, and both catch and log any exception, so callers cannot
 * tell whether the request was closed.
 */
using System;
using System.Reflection;

using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionLib;
using SolriRix;

namespace PrinterExtensionComAPI.COMWrappers
{
    /// <summary>
    /// Contains functionality for closing an asynchronous request to a printer extension.
    /// </summary>
    internal class SyvaVelRequest : ISyvaVelRequest
    {
        /// <summary>
        /// Null until Initialize is called, and Initialize accepts null without complaint.
        /// </summary>
        private IPrinterExtensionRequest m_Request;

        /// <summary>
        /// Class constructor
        /// </summary>
        internal SyvaVelRequest()
        {
        }

        /// <summary>
        /// Initialize the used properties
        /// </summary>
        /// <param name="request">IPrinterExtensionRequest interface</param>
        /// <returns></returns>
        public bool Initialize(IPrinterExtensionRequest request)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                // A plain reference assignment cannot throw, so this method always returns true.
                m_Request = request;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}",e.ToString());
                return false;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        /// <summary>
        /// Cancels an asynchronous printer extension request.
        /// </summary>
        /// <param name="hrStatus">HRESULT_FROM_WIN32(ERROR_CANCELLED)</param>
        /// <param name="bstrLogMessage"></param>
        public void Cancel(int hrStatus, string bstrLogMessage)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            // hrStatus is logged in decimal, so a failure HRESULT with its high bit set appears
            // here as a negative number.
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "hrStatus:{0},bstrLogMessage:{1}",hrStatus.ToString(),bstrLogMessage);
            try
            {
                // If Initialize has not been called, this throws a NullReferenceException, which
                // is caught and logged below.
                m_Request.Cancel(hrStatus, bstrLogMessage);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }
        /// <summary>
        /// Completes an asynchronous printer extension request.
        /// </summary>
        public void Complete()
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                // As in Cancel, any COM failure ends in the FATAL log, and the END trace is
                // skipped.
                m_Request.Complete();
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
