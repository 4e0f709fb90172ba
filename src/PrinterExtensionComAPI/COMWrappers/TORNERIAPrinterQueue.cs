using System;

using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionLib;
using SolriRix;
using System.Reflection;

namespace PrinterExtensionComAPI.COMWrappers
{
    /// <summary>
    /// Contains information about a print queue, including printer settings and information.
    /// </summary>
    internal class TORNERIAPrinterQueue : ISPDPrinterQueue
    {
        /// <summary>
        /// Set by Initialize; the members below log and return a default if it is null.
        /// </summary>
        private IPrinterQueue m_Queue;

        /// <summary>
        /// Class constructor
        /// </summary>
        internal TORNERIAPrinterQueue()
        {
        }

        /// <summary>
        /// Initialize the used properties
        /// </summary>
        /// <param name="queue">IPrinterQueue interface</param>
        /// <returns></returns>
        public bool Initialize(IPrinterQueue queue)
        {
            // Unlike the other wrappers, this class does not log START/END traces.
            try
            {
                m_Queue = queue;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the device context handle of the print queue.
        /// </summary>
        /// <returns></returns>
        public IntPtr Handle
        {
            get
            {
                try
                {
                    return m_Queue.Handle;
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    // IntPtr.Zero here means the read failed, not a valid handle.
                    return IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Gets the name of the print queue.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    return m_Queue.Name;
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    // Null means the read failed.
                    return null;
                }
            }
        }

        /// <summary>
        /// Retrieves the IPrinterPropertyBag interface associated with a queue.
        /// </summary>
        /// <returns></returns>
        public ISPDPrinterPropertyBag GetProperties()
        {
            try
            {
                TORNERIAPrinterPropertyBag printProperty = new TORNERIAPrinterPropertyBag();
                // The bag is tagged as queue properties. Initialize's return value is ignored.
                printProperty.Initialize(m_Queue.GetProperties(), TORNERIAPrintPropertyBagType.QueueProperties);
                return printProperty;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                // Callers must handle null when the queue's property bag cannot be read.
                return null;
            }
        }
    }
}
