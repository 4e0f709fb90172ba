/*
 * Wraps the COM print schema objects of PrinterExtensionLib (ticket, feature, option, option
 * collection, imageable size, media size option) behind the ISPD interfaces. Each wrapper is built
 * with a parameterless constructor and then handed its COM object through Initialize. Later
 * members forward to that stored object, so calls made before Initialize hit a null field. Nearly
 * every member catches any exception, logs it at FATAL and returns a default such as 0, false,
 * null or a fixed enum value, so callers must treat those defaults as a possible failure. The
 * ticket hands out feature wrappers, and features and the option collection build option wrappers
 * through CreateOptionSubclass.
 */
namespace PrinterExtensionComAPI.COMWrappers
{
    using System;
    using System.Collections.Generic;
    using PrinterExtensionLib;
    using PrinterExtensionComAPI.COMTypes;
    using System.Runtime.InteropServices.ComTypes;
    using SolriRix;

    /// <summary>
    /// Holds one COM print ticket and turns its results into wrappers: features into
    /// TORNERIAPrintSchemaFeature, capabilities into TORNERIAPrintSchemaCapabilities, async
    /// operations into TORNERIAPrintSchemaAsyncOperation, and its XML into a .NET Stream.
    /// CommitAsync reads m_Ticket from another instance, so this field is also how tickets passed
    /// back in are unwrapped.
    /// </summary>
    internal class TORNERIAPrintSchemaTicket : ISPDPrintSchemaTicket
    {
        /// <summary>
        /// The wrapped COM ticket, null until Initialize runs; every forwarding member depends on
        /// it.
        /// </summary>
        IPrintSchemaTicket m_Ticket;

        internal TORNERIAPrintSchemaTicket()
        {
        }

        /// <summary>
        /// Accepts any argument, null included, and returns true. A null ticket only shows up
        /// later, when each member's call throws and falls back to its default.
        /// </summary>
        public bool Initialize(IPrintSchemaTicket ticket)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_Ticket = ticket;
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Exception,{0}", e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Forwards the copy count both ways. A failed read yields 0, which callers cannot tell
        /// apart from a real zero, and a failed write is only logged, so the caller gets no signal.
        /// </summary>
        public UInt32 JobCopiesAllDocuments
        {
            get
            {
                try {
                    return m_Ticket.JobCopiesAllDocuments;
                }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
            set
            {
                try
                {
                    m_Ticket.JobCopiesAllDocuments = value;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                }
            }
        }

        /// <summary>
        /// Exposes the ticket's XML node as a COM IStream. The 'as' cast gives null when XmlNode
        /// does not implement IStream, and that null goes straight into the stream adapter in
        /// GetReadStream and GetWriteStream.
        /// </summary>
        IStream XmlStream
        {
            get
            {
                try {
                    return m_Ticket.XmlNode as IStream;
                }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Wraps the capabilities that belong to this ticket. The new wrapper's Initialize result
        /// is ignored, so the wrapper is returned whatever it reports; only an exception turns the
        /// result into null.
        /// </summary>
        public ISPDPrintSchemaCapabilities GetCapabilities()
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try {
                var obj = new TORNERIAPrintSchemaCapabilities();
                obj.Initialize(m_Ticket.GetCapabilities());
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                return obj;
            }
            catch (Exception e) {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Looks up a feature by name within a namespace that defaults to the Print Schema keywords
        /// namespace, so standard features need only their keyword. A null lookup is logged at
        /// ERROR and an exception at FATAL, but both give the caller null.
        /// </summary>
        public ISPDPrintSchemaFeature GetFeature(string bstrName, string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords")
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "bstrName:{0},bstrNamespaceUri:{1}", bstrName, bstrNamespaceUri);
            try
            {
                var feature = m_Ticket.GetFeature(bstrName, bstrNamespaceUri);
                if(feature == null)
                {
                    Log.ERROR(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "feature is null");
                    return null;
                }
                var obj = new TORNERIAPrintSchemaFeature();
                obj.Initialize(feature);
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                return obj;
            }
            catch (Exception e) {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Works like GetFeature but finds the feature by a single key name instead of a name and
        /// namespace pair. A null result and an exception again both return null and differ only in
        /// log level.
        /// </summary>
        public ISPDPrintSchemaFeature GetFeatureByKeyName(string bstrKeyName)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "bstrKeyName:{0}", bstrKeyName);
            try
            {
                var feature = m_Ticket.GetFeatureByKeyName(bstrKeyName);
                if(feature == null)
                {
                    Log.ERROR(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "feature is null");
                    return null;
                }
                var obj = new TORNERIAPrintSchemaFeature();
                obj.Initialize(feature);
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                return obj;
            }
            catch (Exception e) {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns a new adapter over the ticket's XML IStream on each call. The read and write
        /// streams differ only in the first and third flags passed to the adapter's Initialize:
        /// false, true, true here against true, true, false in GetWriteStream.
        /// </summary>
        public System.IO.Stream GetReadStream()
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try {
                var str = new TORNERIAComIStreamAdapter();
                str.Initialize(XmlStream, false, true, true);
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                return str;
            }
            catch (Exception e) {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds the write counterpart of GetReadStream over the same XmlStream property, so both
        /// streams reach the same COM node.
        /// </summary>
        public System.IO.Stream GetWriteStream()
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try {
                var str = new TORNERIAComIStreamAdapter();
                str.Initialize(XmlStream, true, true, false);
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                return str;
            }
            catch (Exception e) {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Starts validation on the COM ticket, which hands back its operation through an out
        /// parameter; that operation is wrapped so callers only see ISPDPrintSchemaAsyncOperation.
        /// </summary>
        public ISPDPrintSchemaAsyncOperation ValidateAsync()
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try{
                PrintSchemaAsyncOperation op;
                m_Ticket.ValidateAsync(out op);
                var obj = new TORNERIAPrintSchemaAsyncOperation();
                obj.Initialize(op);
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                return obj;
            }
            catch (Exception e) {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// The argument must be a TORNERIAPrintSchemaTicket. Anything else, or null, makes the 'as'
        /// cast yield null. Reading m_Ticket then throws NullReferenceException, which is caught,
        /// logged and turned into a null return.
        /// </summary>
        public ISPDPrintSchemaAsyncOperation CommitAsync(ISPDPrintSchemaTicket pPrintTicketCommit)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try {
                // Unwraps the argument back to its COM ticket, because the COM CommitAsync takes
                // the interop type and not the ISPD interface.
                var commitProxyPrintSchemaTicket = (pPrintTicketCommit as TORNERIAPrintSchemaTicket).m_Ticket;
                
                PrintSchemaAsyncOperation op;
                // The call runs on this instance's ticket with the other ticket as argument;
                // receiver and argument are not interchangeable.
                m_Ticket.CommitAsync(commitProxyPrintSchemaTicket, out op);
                var obj = new TORNERIAPrintSchemaAsyncOperation();
                obj.Initialize(op);
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                return obj;
            }
            catch (Exception e) {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Forwards the change notice to the COM ticket. When that call throws, the method returns
        /// early, so failed calls leave no END trace in the log.
        /// </summary>
        public void NotifyXmlChanged()
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_Ticket.NotifyXmlChanged();
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return;
            }
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
        }
    }


    /// <summary>
    /// Wraps one COM print schema feature and exposes its selected option, selection type, display
    /// data and option lookup. Every option it returns is built through
    /// TORNERIAPrintSchemaOption.CreateOptionSubclass, so an NUp or media size option arrives as
    /// its subclass.
    /// </summary>
    internal sealed class TORNERIAPrintSchemaFeature : ISPDPrintSchemaFeature
    {
        /// <summary>
        /// The wrapped COM feature, null until Initialize runs.
        /// </summary>
        IPrintSchemaFeature m_Feature;

        internal TORNERIAPrintSchemaFeature()
        {
        }

        /// <summary>
        /// Like the ticket's Initialize, this returns true for any argument, null included.
        /// </summary>
        public bool Initialize(IPrintSchemaFeature feature)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_Feature = feature;
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Exception,{0}", e.ToString());
                return false;
            }

            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        /// <summary>
        /// Each read wraps the COM feature's current option anew, so two reads return distinct
        /// wrapper objects and reference comparison between them fails.
        /// </summary>
        public ISPDPrintSchemaOption SelectedOption
        {
            get
            {
                try
                {
                    return TORNERIAPrintSchemaOption.CreateOptionSubclass(m_Feature.SelectedOption);
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
            set
            {
                try
                {
                    // A value that is not a TORNERIAPrintSchemaOption, or is null, becomes null
                    // after the cast. Reading InteropOption then throws, which is caught and
                    // logged, so the selection stays unchanged without any signal to the caller.
                    m_Feature.SelectedOption = (value as TORNERIAPrintSchemaOption).InteropOption;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                }
            }
        }

        public TORNERIAPrintSchemaSelectionType SelectionType
        {
            get
            {
                try
                {
                    // A numeric cast from the COM enum, which relies on
                    // TORNERIAPrintSchemaSelectionType using the same values. A failed read
                    // reports PickOne, which looks the same as a real PickOne.
                    return (TORNERIAPrintSchemaSelectionType)m_Feature.SelectionType;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return TORNERIAPrintSchemaSelectionType.PickOne;
                }
            }
        }

        public bool DisplayUI
        {
            get
            {
                try
                {
                    // The COM value is an integer flag: any nonzero value, such as 1, maps to
                    // true, and 0 maps to false, as does a failed read.
                    return m_Feature.DisplayUI != 0;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// DisplayName, Name and NamespaceUri pass the COM strings through and give null when the
        /// read throws.
        /// </summary>
        public string DisplayName
        {
            get
            {
                try
                {
                    return m_Feature.DisplayName;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    return m_Feature.Name;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        public string NamespaceUri
        {
            get
            {
                try
                {
                    return m_Feature.NamespaceUri;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the raw COM feature to code in this assembly, the feature-side counterpart of
        /// InteropOption on options.
        /// </summary>
        internal IPrintSchemaFeature InteropFeature
        {
            get
            {
                try
                {
                    return m_Feature;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Looks up an option of this feature by name and namespace, with the same default
        /// namespace as GetFeature, and wraps a found option through CreateOptionSubclass. A
        /// missing option is logged at ERROR and returns null.
        /// </summary>
        public ISPDPrintSchemaOption GetOption(string bstrName, string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords")
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            Log.DEBUG(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "bstrName:{0},bstrNamespaceUri:{1}", bstrName, bstrNamespaceUri);
            try
            {
                var option = m_Feature.GetOption(bstrName, bstrNamespaceUri);
                if(option == null)
                {
                    Log.ERROR(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "option is null");
                    return null;
                }
                Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                // CreateOptionSubclass catches its own exceptions and can return null, so a
                // non-null COM option does not guarantee a non-null result.
                return TORNERIAPrintSchemaOption.CreateOptionSubclass(option);
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }
    }

    /// <summary>
    /// Presents a COM option collection as an IEnumerable of wrapped options, so it works with
    /// foreach and LINQ.
    /// </summary>
    internal sealed class TORNERIAPrintSchemaOptionsCollection : IEnumerable<ISPDPrintSchemaOption>
    {
        /// <summary>
        /// The wrapped COM collection, null until Initialize runs.
        /// </summary>
        IPrintSchemaOptionCollection m_OptionCollection;

        internal TORNERIAPrintSchemaOptionsCollection()
        {
        }

        public bool Initialize(IPrintSchemaOptionCollection optionCollection)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_OptionCollection = optionCollection;
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Exception,{0}", e.ToString());
                return false;
            }

            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");

            return true;
        }

        /// <summary>
        /// A lazy iterator: nothing runs until the first MoveNext, and Count is read again before
        /// every step. Unlike the other members it catches nothing, so a null collection or a
        /// failing Count or GetAt throws to the caller during enumeration. A failure inside
        /// CreateOptionSubclass only yields a null element. With Count 3, GetAt runs for indexes 0,
        /// 1 and 2, and three new wrappers are made on every enumeration.
        /// </summary>
        public IEnumerator<ISPDPrintSchemaOption> GetEnumerator()
        {
            for (uint i = 0; i < m_OptionCollection.Count; ++i)
            {
                yield return TORNERIAPrintSchemaOption.CreateOptionSubclass(m_OptionCollection.GetAt(i));
            }
        }

        /// <summary>
        /// The non-generic enumerator returns the generic one, so both paths share the same lazy
        /// behaviour.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// An option wrapper that also exposes the pages-per-sheet count; CreateOptionSubclass creates
    /// it when the COM option implements IPrintSchemaNUpOption.
    /// </summary>
    internal sealed class TORNERIAPrintSchemaNUpOption : TORNERIAPrintSchemaOption, ISPDPrintSchemaNUpOption
    {
        /// <summary>
        /// The same COM object as m_Option, seen through the NUp interface; only this class's
        /// Initialize sets it.
        /// </summary>
        IPrintSchemaNUpOption m_NupOption;

        /// <summary>
        /// Gives 0 when the read fails, including while m_NupOption is still null.
        /// </summary>
        public UInt32 PagesPerSheet
        {
            get
            {
                try {
                    return m_NupOption.PagesPerSheet;
                }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        internal TORNERIAPrintSchemaNUpOption()
        {
        }

        /// <summary>
        /// Hides rather than overrides the base Initialize, so it only runs when called through a
        /// TORNERIAPrintSchemaNUpOption-typed reference, as CreateOptionSubclass does. Through a
        /// base reference only m_Option would be set, and PagesPerSheet would return 0.
        /// </summary>
        public new bool Initialize(IPrintSchemaOption option)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                // The base call must come first, because the cast below reads the m_Option field
                // it sets.
                base.Initialize(option);
                m_NupOption = m_Option as IPrintSchemaNUpOption;
                // An option without the NUp interface returns false here and skips the END trace.
                // m_Option stays set, so the base members still work.
                if(m_NupOption == null)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Exception,{0}", e.ToString());
                return false;
            }

            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }
    }

    /// <summary>
    /// Base wrapper for one COM print schema option, exposing its selection state, constraint and
    /// names. Subclasses reach the COM object through the internal m_Option field, and in this code
    /// instances are created through CreateOptionSubclass.
    /// </summary>
    internal class TORNERIAPrintSchemaOption : ISPDPrintSchemaOption
    {
        /// <summary>
        /// Internal so that subclasses can cast it to their richer COM interface after the base
        /// Initialize has set it.
        /// </summary>
        internal IPrintSchemaOption m_Option;

        internal TORNERIAPrintSchemaOption()
        {
        }

        /// <summary>
        /// Stores the option and returns true for any argument, null included.
        /// </summary>
        public bool Initialize(IPrintSchemaOption option)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_Option = option;
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Exception,{0}", e.ToString());
                return false;
            }
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        public bool Selected
        {
            get
            {
                try
                {
                    // The COM flag is an integer: nonzero, such as 1, means selected and 0 means
                    // not; a failed read also reports false.
                    return m_Option.Selected != 0;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return false;
                }
            }
        }

        public TORNERIAPrintSchemaConstrainedSetting Constrained
        {
            get
            {
                try
                {
                    // A numeric cast from the COM constraint value that relies on matching enum
                    // values; a failed read reports Admin.
                    return (TORNERIAPrintSchemaConstrainedSetting)m_Option.Constrained;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return TORNERIAPrintSchemaConstrainedSetting.Admin;
                }
            }
        }

        /// <summary>
        /// DisplayName, Name and NamespaceUri forward the COM strings and return null when the read
        /// throws.
        /// </summary>
        public string DisplayName
        {
            get
            {
                try
                {
                    return m_Option.DisplayName;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        public string Name
        {
            get
            {
                try
                {
                    return m_Option.Name;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        public string NamespaceUri
        {
            get
            {
                try
                {
                    return m_Option.NamespaceUri;
                }
                catch (Exception e)
                {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Raw access to the COM option with no exception handling. The setter replaces only
        /// m_Option, so typed subclass fields set during Initialize, such as m_NupOption, keep the
        /// earlier object.
        /// </summary>
        internal IPrintSchemaOption InteropOption
        {
            get
            {
                return m_Option;
            }
            set
            {
                m_Option = value;
            }
        }

        /// <summary>
        /// Picks the wrapper class from the COM interfaces the option implements. NUp is tested
        /// first, then page media size, and anything else, null included, gets the plain base
        /// wrapper. An option implementing both special interfaces therefore becomes an NUp
        /// wrapper. Being static, it logs under the fixed name ISPDPrintSchemaOption instead of
        /// GetType, and any exception gives null.
        /// </summary>
        internal static ISPDPrintSchemaOption CreateOptionSubclass(IPrintSchemaOption option)
        {
            Log.TRACE("ISPDPrintSchemaOption", System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                if (option is IPrintSchemaNUpOption)
                {
                    var obj = new TORNERIAPrintSchemaNUpOption();
                    // Called on the concrete type so that the hiding subclass Initialize runs and
                    // sets the typed field. The interface test above has already ensured that its
                    // cast succeeds.
                    obj.Initialize(option);
                    Log.TRACE("ISPDPrintSchemaOption", System.Reflection.MethodBase.GetCurrentMethod().Name, "END,NUp");
                    return obj;
                }
                else if (option is IPrintSchemaPageMediaSizeOption)
                {
                    var obj = new TORNERIAPrintSchemaPageMediaSizeOption();
                    obj.Initialize(option);
                    Log.TRACE("ISPDPrintSchemaOption", System.Reflection.MethodBase.GetCurrentMethod().Name, "END,PageMediaSize");
                    return obj;
                }
                else
                {
                    var obj = new TORNERIAPrintSchemaOption();
                    obj.Initialize(option);
                    Log.TRACE("ISPDPrintSchemaOption", System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
                    return obj;
                }
            }
            catch (Exception e)
            {
                Log.FATAL("ISPDPrintSchemaOption", System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                return null;
            }
        }
    }

    /// <summary>
    /// Wraps the COM imageable-size object and exposes its extent, imageable size and origin in
    /// microns, plus its name and namespace. Each number is passed through unchanged and read
    /// independently, so one failing read leaves the others unaffected.
    /// </summary>
    internal sealed class TORNERIAPrintSchemaPageImageableSize : ISPDPrintSchemaPageImageableSize
    {
        /// <summary>
        /// The wrapped COM object, null until Initialize runs.
        /// </summary>
        IPrintSchemaPageImageableSize m_PageImageableSize;

        internal TORNERIAPrintSchemaPageImageableSize()
        {
        }

        public bool Initialize(IPrintSchemaPageImageableSize pageImageableSize)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                m_PageImageableSize = pageImageableSize;
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Exception,{0}", e.ToString());
                return false;
            }

            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        /// <summary>
        /// A failed read gives 0, the same as a real zero, so this getter and the five other micron
        /// getters leave the log as the only sign of failure.
        /// </summary>
        public UInt32 ExtentHeightInMicrons
        {
            get
            {
                try { return m_PageImageableSize.ExtentHeightInMicrons; }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        public UInt32 ExtentWidthInMicrons
        {
            get
            {
                try { return m_PageImageableSize.ExtentWidthInMicrons; }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        public UInt32 ImageableSizeHeightInMicrons
        {
            get {
                try { return m_PageImageableSize.ImageableSizeHeightInMicrons; }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        public UInt32 ImageableSizeWidthInMicrons
        {
            get {
                try { return m_PageImageableSize.ImageableSizeWidthInMicrons; }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        public UInt32 OriginHeightInMicrons
        {
            get {
                try { return m_PageImageableSize.OriginHeightInMicrons; }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        public UInt32 OriginWidthInMicrons
        {
            get {
                try { return m_PageImageableSize.OriginWidthInMicrons; }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Name and NamespaceUri forward the COM strings and return null on failure.
        /// </summary>
        public string Name
        {
            get {
                try {
                    return m_PageImageableSize.Name;
                }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }

        public string NamespaceUri
        {
            get
            {
                try {
                    return m_PageImageableSize.NamespaceUri;
                }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// An option wrapper that also exposes media width and height in microns. CreateOptionSubclass
    /// creates it when the COM option implements IPrintSchemaPageMediaSizeOption but not the NUp
    /// interface.
    /// </summary>
    internal class TORNERIAPrintSchemaPageMediaSizeOption : TORNERIAPrintSchemaOption, ISPDPrintSchemaPageMediaSizeOption
    {
        /// <summary>
        /// The same COM object as m_Option, seen through the media size interface; only this
        /// class's Initialize sets it.
        /// </summary>
        IPrintSchemaPageMediaSizeOption m_PageMediaSizeOption;

        internal TORNERIAPrintSchemaPageMediaSizeOption()
        {
        }

        /// <summary>
        /// Hides the base Initialize and follows the same order as the NUp version. The base call
        /// runs first so m_Option is set, then the cast, and it returns false without the END trace
        /// when the option lacks the media size interface.
        /// </summary>
        public new bool Initialize(IPrintSchemaOption option)
        {
            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "START");
            try
            {
                base.Initialize(option);
                m_PageMediaSizeOption = m_Option as IPrintSchemaPageMediaSizeOption;
                if(m_PageMediaSizeOption == null)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Exception,{0}", e.ToString());
                return false;
            }

            Log.TRACE(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "END");
            return true;
        }

        /// <summary>
        /// Gives 0 on failure, including before Initialize or after a failed cast has left
        /// m_PageMediaSizeOption null.
        /// </summary>
        public UInt32 HeightInMicrons
        {
            get
            {
                try {
                    return m_PageMediaSizeOption.HeightInMicrons;
                }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Follows the same failure rule as HeightInMicrons, so a 0 width can mean either a failed
        /// read or a real zero.
        /// </summary>
        public UInt32 WidthInMicrons
        {
            get {
                try {
                    return m_PageMediaSizeOption.WidthInMicrons;
                }
                catch (Exception e) {
                    Log.FATAL(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Exception,{0}", e.ToString());
                    return 0;
                }
            }
        }
    }
}
