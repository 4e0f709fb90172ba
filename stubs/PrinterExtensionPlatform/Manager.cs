// Stand-in for the Windows printer extension platform: the manager that delivers driver events,
// the event args with their context, the request that ends an event, and the print queue.
using System;
using PrinterExtensionLib;

namespace PrinterExtensionPlatform
{
    /// <summary>
    /// Delivers driver events to the subscribers of OnDriverEvent while events are enabled for
    /// the event's driver.
    /// </summary>
    public class Manager : PrinterExtensionManager
    {
        private Guid? m_EnabledDriverId;

        public event IPrinterExtensionEvent_OnDriverEventEventHandler OnDriverEvent;

        public void EnableEvents(Guid printerDriverId)
        {
            m_EnabledDriverId = printerDriverId;
        }

        public void DisableEvents()
        {
            m_EnabledDriverId = null;
        }

        /// <summary>
        /// The host's part: raises a driver event of the given driver. Returns whether a
        /// subscriber received it.
        /// </summary>
        public bool RaiseDriverEvent(Guid printerDriverId, IPrinterExtensionEventArgs eventArgs)
        {
            IPrinterExtensionEvent_OnDriverEventEventHandler handler = OnDriverEvent;
            if (m_EnabledDriverId != printerDriverId || handler == null)
            {
                return false;
            }
            handler(eventArgs);
            return true;
        }
    }

    public class DriverEventArgs : IPrinterExtensionEventArgs
    {
        public Guid ReasonId { get; set; }
        public Guid DetailedReasonId { get; set; }
        public string SourceApplication { get; set; }
        public int WindowModal { get; set; }
        public IntPtr WindowParent { get; set; }
        public IPrinterExtensionRequest Request { get; set; } = new Request();
        public IPrinterQueue PrinterQueue { get; set; }
        public IPrintSchemaTicket PrintSchemaTicket { get; set; }
        public IPrinterPropertyBag DriverProperties { get; set; }
        public IPrinterPropertyBag UserProperties { get; set; }
    }

    /// <summary>
    /// Remembers how the event was ended.
    /// </summary>
    public class Request : IPrinterExtensionRequest
    {
        public bool IsCompleted { get; private set; }
        public bool IsCancelled { get; private set; }
        public int CancelStatus { get; private set; }
        public string CancelMessage { get; private set; }

        public void Cancel(int hrStatus, string bstrLogMessage)
        {
            IsCancelled = true;
            CancelStatus = hrStatus;
            CancelMessage = bstrLogMessage;
        }

        public void Complete()
        {
            IsCompleted = true;
        }
    }

    public class Queue : IPrinterQueue
    {
        private readonly PropertyBag m_Properties = new PropertyBag();

        public Queue(string name, IntPtr handle)
        {
            Name = name;
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public string Name { get; }

        public IPrinterPropertyBag GetProperties()
        {
            return m_Properties;
        }
    }
}
