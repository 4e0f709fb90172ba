using System;
using System.Text;
using System.IO;

using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionLib;
using SolriRix;
using System.Runtime.InteropServices;
using System.Reflection;

namespace PrinterExtensionComAPI.COMWrappers
{
    /// <summary>
    /// Encapsulates data values and access for a printer or print queue.
    /// </summary>
    internal class TORNERIAPrinterPropertyBag : ISPDPrinterPropertyBag
    {
        /// <summary>
        /// Set by Initialize; every getter and setter assumes it is non-null.
        /// </summary>
        private IPrinterPropertyBag m_PropertyBag;
        /// <summary>
        /// Stored but not read by any member shown here.
        /// </summary>
        private TORNERIAPrintPropertyBagType m_PropertyBagType;

        /// <summary>
        /// Class constructor
        /// </summary>
        internal TORNERIAPrinterPropertyBag()
        {
        }

        /// <summary>
        /// Initialize the used properties
        /// </summary>
        /// <param name="propertyBag"> IPrinterPropertyBag interface</param>
        /// <param name="propertyType">TORNERIAPrintPropertyBagType object</param>
        /// <returns></returns>
        public bool Initialize(IPrinterPropertyBag propertyBag, TORNERIAPrintPropertyBagType propertyType)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_PropertyBag = propertyBag;
                m_PropertyBagType = propertyType;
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
        /// Retrieves the requested Boolean property.
        /// </summary>
        /// <param name="bstrName">specifies the property name.</param>
        /// <returns></returns>
        public bool GetBool(string bstrName)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0}",bstrName);
            int result = 0;
            try
            {
                result = m_PropertyBag.GetBool(bstrName);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                // Any COM failure is rethrown as ArgumentException naming the parameter, not the
                // underlying error, which is only in the log.
                throw new ArgumentException("bstrName");
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            // Any nonzero value counts as true, not just 1.
            if (result == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Retrieves a byte array that contains the requested property.
        /// </summary>
        /// <param name="bstrName">specifies the property name.</param>
        /// <returns>pdwBytes and ppPropertyValue (Byte Array)</returns>
        public Byte[] GetBytes(string bstrName)
        { 
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0}", bstrName);
            IntPtr bufferptr = IntPtr.Zero;
            try
            {
                UInt32 size = 0;
                // Holds one pointer; the COM call writes the address of a CoTaskMem buffer it
                // allocates into this slot, which starts empty.
                bufferptr = Marshal.AllocCoTaskMem(IntPtr.Size);
                Marshal.WriteIntPtr(bufferptr, IntPtr.Zero);
                m_PropertyBag.GetBytes(bstrName, out size, bufferptr);
                Byte[] temp = new Byte[size];
                // Copies size bytes out of the callee's buffer; with size 0 the result is an empty
                // array.
                Marshal.Copy(Marshal.ReadIntPtr(bufferptr), temp, 0, (int)size);
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
                return temp;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                throw new ArgumentException("bstrName");
            }
            finally
            {
                // Both the callee's buffer and the pointer slot are freed, in that order, also when
                // the call or copy throws.
                if (bufferptr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(Marshal.ReadIntPtr(bufferptr));
                    Marshal.FreeCoTaskMem(bufferptr);
                }
            }
        }

        /// <summary>
        /// Retrieves the requested integer property.
        /// </summary>
        /// <param name="bstrName">specifies the property name</param>
        /// <returns>pnValue ( INT32 )</returns>
        public int GetInt(string bstrName)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0}", bstrName);
            int result = 0;
            try
            {
                result = m_PropertyBag.GetInt32(bstrName);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                throw new ArgumentException("bstrName");
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            return result;
        }

        /// <summary>
        /// Retrieves the requested string property.
        /// </summary>
        /// <param name="bstrName">specifies the property name.</param>
        /// <returns>bstrValue (BSTR)</returns>
        public string GetString(string bstrName)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0}", bstrName);
            string result = "";
            try
            {
                result = m_PropertyBag.GetString(bstrName);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                throw new ArgumentException("bstrName");
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            return result;
        }

        /// <summary>
        /// Sets a Boolean property.
        /// </summary>
        /// <param name="bstrName">specifies the property name.</param>
        /// <param name="bValue">specifies the property value.</param>
        public void SetBool(string bstrName, bool bValue)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0},bValue:{1}", bstrName, bValue.ToString());
            try
            {
                int fvalue = 1;
                // Maps to 0 or 1 for the COM BOOL parameter.
                fvalue = (bValue == false) ? 0 : 1;
                m_PropertyBag.SetBool(bstrName, fvalue);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                // Rethrowing with "throw e" resets the stack trace to this method.
                throw e;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// Sets a byte array property.
        /// </summary>
        /// <param name="bstrName">specifies the property name</param>
        /// <param name="pValue">Byte array data</param>
        public void SetBytes(string bstrName, byte[] pValue)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0}", bstrName);
            // Pinned so the address passed as ref pValue[0] does not move during the call. A null
            // array throws here before the try, and an empty array throws at pValue[0]; either
            // way, nothing is logged as FATAL.
            GCHandle pinnedArray = GCHandle.Alloc(pValue, GCHandleType.Pinned);
            try
            {
                m_PropertyBag.SetBytes(bstrName, Convert.ToUInt32(pValue.Length), ref pValue[0]);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                throw e;
            }
            finally
            {
                // Always releases the pin, even when the COM call throws.
                pinnedArray.Free();
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// Sets an integer property.
        /// </summary>
        /// <param name="bstrName">specifies the property name.</param>
        /// <param name="nValue">specifies the property value.</param>
        public void SetInt(string bstrName, int nValue)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0},nValue:{1}", bstrName, nValue.ToString());
            try
            {
                m_PropertyBag.SetInt32(bstrName, nValue);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                throw e;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// Sets a string property.
        /// </summary>
        /// <param name="bstrName">specifies the desired property name.</param>
        /// <param name="bstrValue">specifies a string value.</param>
        public void SetString(string bstrName, string bstrValue)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0},bstrValue:{1}", bstrName, bstrValue);
            try
            {
                m_PropertyBag.SetString(bstrName, bstrValue);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                throw e;
            }
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// Retrieves a read-only property stream for the specified byte property.
        /// </summary>
        /// <param name="bstrName">specifies the property name</param>
        /// <returns>ppStream(IStream interface)</returns>
        public Stream GetReadStream(string bstrName)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0}", bstrName);
            try
            {
                TORNERIAComIStreamAdapter adapter = new TORNERIAComIStreamAdapter();
                // Unlike the getters above, a failure returns null instead of throwing, so callers
                // must check for null.
                adapter.Initialize(m_PropertyBag.GetReadStream(bstrName), false, true, true);
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
                return adapter;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
           
        }
    }
}
