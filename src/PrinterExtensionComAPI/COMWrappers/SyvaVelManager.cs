/*
 * Wraps a COM printer extension manager created from a fixed CLSID and re-raises its driver events
 * as .NET events carrying SyvaVelEventArgs. Initialize must run first, because it creates the COM
 * object that every other member uses. Before that, those members hit a null m_Manager, and the
 * resulting exception is only logged. Subscribers are kept in m_onDriverEvent, and the private
 * receiver is attached to the COM event only while that list is non-empty. Every public member
 * catches and logs its own exceptions, so callers learn of failure only through Initialize's false
 * result.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using PrinterExtensionLib;
using SolriRix;

namespace PrinterExtensionComAPI.COMWrappers
{
    public class SyvaVelManager
    {
        /// <summary>
        /// Null until Initialize succeeds, and replaced by each later successful Initialize call.
        /// </summary>
        private PrinterExtensionManager m_Manager;

        // Caller to register custom events.
        private event EventHandler<SyvaVelEventArgs> m_onDriverEvent;

        /// <summary>
        /// Driver events of the enabled driver. The receiver is attached to the COM manager with
        /// the first subscriber and detached after the last.
        /// </summary>
        public event EventHandler<SyvaVelEventArgs> OnDriverEvent
        {
            add
            {
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
                try
                {
                    // Only the first subscriber attaches the receiver, so the COM event holds it
                    // once however many .NET handlers are added. If attaching throws, for example
                    // before Initialize, the handler below is not stored and the caller is not
                    // told.
                    if (m_onDriverEvent == null)
                    {
                        m_Manager.OnDriverEvent += OnDriverEventReceiver;
                    }
                    m_onDriverEvent += value;
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return;
                }
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            }
            remove
            {
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
                try
                {
                    m_onDriverEvent -= value;
                    // Once the last handler is gone the receiver is detached. A remove on an
                    // already empty list also reaches this detach.
                    if (m_onDriverEvent == null)
                    {
                        m_Manager.OnDriverEvent -= OnDriverEventReceiver;
                    }
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return;
                }
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            }
        }

        //Receiver to handle the events
        private void OnDriverEventReceiver(IPrinterExtensionEventArgs pEventArgs)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                // Each COM event gets a new SyvaVelEventArgs wrapping the COM arguments. An
                // exception from any subscriber is caught below, so it never reaches the COM
                // caller. Handlers after the throwing one in the invocation list are not run.
                if (m_onDriverEvent != null)
                {
                    SyvaVelEventArgs eventArgs = new SyvaVelEventArgs();
                    eventArgs.Initialize(pEventArgs);
                    m_onDriverEvent(this, eventArgs);
                }
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public SyvaVelManager()
        {
        }

        /// <summary>
        /// Create COM Object
        /// </summary>
        /// <returns></returns>
        public bool Initialize()
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                // If the class for this CLSID cannot be created, or does not support the cast to
                // PrinterExtensionManager, the exception is logged and false is returned.
                Type type = Type.GetTypeFromCLSID(new Guid("331B60DA-9E90-4DD0-9C84-EAC4E659B61F"));
                m_Manager = (PrinterExtensionManager)Activator.CreateInstance(type);
                // Clearing the subscriber list means the next add attaches the receiver to this
                // new manager object.
                m_onDriverEvent = null;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return false;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        /// <summary>
        /// Disables printer extensio events.
        /// </summary>
        public void DisableEvents()
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_Manager.DisableEvents();
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// Enables printer extension events.
        /// </summary>
        /// <param name="printerDriverId"></param>
        public void EnableEvents(Guid printerDriverId)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "printerDriverId:{0}",printerDriverId.ToString());
            try
            {
                // A failure here is logged only, and nothing tells the caller that events were not
                // enabled.
                m_Manager.EnableEvents(printerDriverId);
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
