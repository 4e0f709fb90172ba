using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionLib;
using SolriRix;

namespace PrinterExtensionComAPI.COMWrappers
{
    /// <summary>
    /// Contains all available XML data from a print schema for a Print Ticket.
    /// The XML data contains available features and options in this print schema.
    /// Native print drivers and printer extensions provides programming elements, in form of print schema and print capabilities interfaces
    /// to defines print features and options that constrain a physical printer connected to a system. 
    /// You can use PrintSchema APIs to view and modify device attributes.
    /// </summary>
    internal class TORNERIAPrintSchemaCapabilities: ISPDPrintSchemaCapabilities
    {
        /// <summary>
        /// Contains a specific PrintSchemaCapabilities
        /// </summary>
        private IPrintSchemaCapabilities m_PrintCapabilities;

        /// <summary>
        /// Class constructor
        /// </summary>
        internal TORNERIAPrintSchemaCapabilities()
        {
        }

        /// <summary>
        /// Initialize the used properties
        /// </summary>
        /// <param name="printCapabilities">IPrintSchemaCapabilities interface</param>
        /// <returns></returns>
        public bool Initialize(IPrintSchemaCapabilities printCapabilities)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_PrintCapabilities = printCapabilities;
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
        /// Retrives the XmlNode data (XXML data) value
        /// </summary>
        /// <returns>XmlNode: returns XML data in PrintSchema</returns>
        private System.Runtime.InteropServices.ComTypes.IStream XmlStream
        {
            get
            {
                try
                {
                    // The "as" cast yields null if the XmlNode object does not implement IStream,
                    // with no exception and no log entry.
                    return m_PrintCapabilities.XmlNode as System.Runtime.InteropServices.ComTypes.IStream;
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Retrives the value specifying the maximum number of job copies that the device is capable of printing.
        /// </summary>
        public uint JobCopiesAllDocumentsMaxValue
        {
            get
            {
                try
                {
                    return m_PrintCapabilities.JobCopiesAllDocumentsMaxValue;
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    // 0 signals a failed read. Callers cannot tell this apart from a real value of
                    // 0.
                    return 0;
                }
            }
        }
        /// <summary>
        /// Retrives the value specifying the minimum number of job copies that the device's printer driver attempts to print.
        /// </summary>
        public uint JobCopiesAllDocumentsMinValue
        {
            get
            {
                try
                {
                    return m_PrintCapabilities.JobCopiesAllDocumentsMinValue;
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    // 0 here also signals failure, the same as for the maximum.
                    return 0;
                }
            }
        }

        /// <summary>
        /// Retrives an IPrintSchemaPageImageableSize interface holding information about the imageable upper-left and lower-right coordinates for each page.
        /// </summary>
        public ISPDPrintSchemaPageImageableSize PageImageableSize
        {
            get
            {
                try
                {
                    TORNERIAPrintSchemaPageImageableSize pageImageSize = new TORNERIAPrintSchemaPageImageableSize();
                    // Initialize's result is not checked; a null COM size still yields a wrapper.
                    pageImageSize.Initialize(m_PrintCapabilities.PageImageableSize);
                    return pageImageSize;
                }
                catch (Exception e)
                {
                    Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Retrieves a print feature by name and namespace URI.
        /// </summary>
        /// <param name="bstrName">Specifies the name of the desired feature.</param>
        /// <param name="bstrNamespaceUri">Specifies the namespaceURI of the desired feature.A defauult is printschemakeywords namespaceURI.</param>
        /// <returns>an IPrintSchemaFeature interface</returns>
        public ISPDPrintSchemaFeature GetFeature(string bstrName, string bstrNamespaceUri= "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords")
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrName:{0},bstrNamespaceUri:{1}", bstrName,bstrNamespaceUri);
            try
            {
                IPrintSchemaFeature pFeature = m_PrintCapabilities.GetFeature(bstrName, bstrNamespaceUri);
                // A missing feature returns null without an END trace.
                if (pFeature == null)
                    return null; ;
                TORNERIAPrintSchemaFeature feature = new TORNERIAPrintSchemaFeature();
                feature.Initialize(pFeature);
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
                return feature;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}",e.ToString());
                return null;
            }

        }

        /// <summary>
        /// Retrieves a print feature  by specifying the desired feature's key name.
        /// </summary>
        /// <param name="bstrKeyName">Specifies the keyname attribute of the desired feature.</param>
        /// <returns></returns>
        public ISPDPrintSchemaFeature GetFeatureByKeyName(string bstrKeyName)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "bstrKeyName:{0}", bstrKeyName);
            try
            {
                IPrintSchemaFeature pFeature = m_PrintCapabilities.GetFeatureByKeyName(bstrKeyName);
                // A missing key also returns null, just like a failure.
                if (pFeature == null)
                     return null;
                TORNERIAPrintSchemaFeature feature = new TORNERIAPrintSchemaFeature();
                feature.Initialize(pFeature);
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
                return feature;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}",e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns the available options of a print feature.
        /// </summary>
        /// <param name="pFeature">pFeature contains an IPrintSchemaFeature.</param>
        /// <returns>the options of the feature</returns>
        public IEnumerable<ISPDPrintSchemaOption> GetOptions(ISPDPrintSchemaFeature pFeature)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                TORNERIAPrintSchemaOptionsCollection options = new TORNERIAPrintSchemaOptionsCollection();
                // A null pFeature, or one not of type TORNERIAPrintSchemaFeature, makes the cast yield
                // null. Dereferencing it throws, which is caught below and returns null.
                options.Initialize(m_PrintCapabilities.GetOptions((pFeature as TORNERIAPrintSchemaFeature).InteropFeature));
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
                return options;
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}",e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Retrieves the PrintTicket's currently selected option that matches the provided PrintSchemaFeature.
        /// </summary>
        /// <param name="pFeature">pFeature contains an IPrintSchemaFeature.</param>
        /// <returns>ISPDPrintSchemaOption</returns>
        public ISPDPrintSchemaOption GetSelectedOptionInPrintTicket(ISPDPrintSchemaFeature pFeature)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                TORNERIAPrintSchemaFeature feature = pFeature as TORNERIAPrintSchemaFeature;
                IPrintSchemaOption option = m_PrintCapabilities.GetSelectedOptionInPrintTicket(feature.InteropFeature);
                if (option == null)
                {
                    Log.ERROR(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "option is null");
                    return null;
                }
                Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
                // Returns the matching option subclass built by CreateOptionSubclass, not a plain
                // option wrapper.
                return TORNERIAPrintSchemaOption.CreateOptionSubclass(option);
            }
            catch (Exception e)
            {
                Log.FATAL(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
            
        }

        /// <summary>
        /// Retrieves a read-only stream of the print capabilities XML data.
        /// </summary>
        /// <returns>a Stream</returns>
        public System.IO.Stream GetReadStream()
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                TORNERIAComIStreamAdapter adapter = new TORNERIAComIStreamAdapter();
                // If XmlStream is null because the cast failed, the adapter gets a null stream.
                // Whether that throws depends on TORNERIAComIStreamAdapter.
                adapter.Initialize(XmlStream, false, true, true);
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
