// Stand-in for the Windows printer extension platform: a print ticket over its PrintTicket XML,
// with its PrintCapabilities XML, and the asynchronous validate and commit.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PrinterExtensionLib;

namespace PrinterExtensionPlatform
{
    public class Ticket : IPrintSchemaTicket
    {
        internal static readonly XNamespace Psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
        internal static readonly XNamespace Psk = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";
        internal static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>E_FAIL: a selected option that the capabilities do not offer.</summary>
        internal const int E_FAIL = unchecked((int)0x80004005);
        /// <summary>HRESULT_FROM_WIN32(ERROR_CANCELLED)</summary>
        internal const int E_CANCELLED = unchecked((int)0x800704C7);

        private ComStream m_Written;

        public Ticket(string printTicketXml, string printCapabilitiesXml)
        {
            Document = XDocument.Parse(printTicketXml);
            CapabilitiesDocument = XDocument.Parse(printCapabilitiesXml);
        }

        internal XDocument Document { get; private set; }

        internal XDocument CapabilitiesDocument { get; }

        public object XmlNode
        {
            get { return new ComStream(Encoding.UTF8.GetBytes(Document.ToString(SaveOptions.DisableFormatting)), s => m_Written = s); }
        }

        /// <summary>
        /// Re-reads the XML last written through an XmlNode stream.
        /// </summary>
        public void NotifyXmlChanged()
        {
            if (m_Written != null)
            {
                Document = XDocument.Load(new MemoryStream(m_Written.ToArray()));
                m_Written = null;
            }
        }

        public IPrintSchemaFeature GetFeatureByKeyName(string bstrKeyName)
        {
            return GetFeature(bstrKeyName, Psk.NamespaceName);
        }

        public IPrintSchemaFeature GetFeature(string bstrName, string bstrNamespaceUri)
        {
            XName name = XName.Get(bstrName, bstrNamespaceUri);
            return FindFeature(Document, name) == null ? null : new Feature(this, name);
        }

        public IPrintSchemaCapabilities GetCapabilities()
        {
            return new Capabilities(this);
        }

        public uint JobCopiesAllDocuments
        {
            get
            {
                XElement init = FindNamed(Document.Root, Psf + "ParameterInit", Psk + "JobCopiesAllDocuments")
                    ?? throw new InvalidOperationException("psk:JobCopiesAllDocuments is not in the ticket");
                return uint.Parse(init.Element(Psf + "Value").Value);
            }
            set
            {
                XElement init = FindNamed(Document.Root, Psf + "ParameterInit", Psk + "JobCopiesAllDocuments");
                if (init == null)
                {
                    init = new XElement(Psf + "ParameterInit", new XAttribute("name", QName(Document.Root, Psk + "JobCopiesAllDocuments")));
                    Document.Root.Add(init);
                }
                init.RemoveNodes();
                init.Add(new XElement(Psf + "Value", new XAttribute(Xsi + "type", "xsd:integer"), value));
            }
        }

        public void ValidateAsync(out PrintSchemaAsyncOperation ppAsyncOperation)
        {
            ppAsyncOperation = new AsyncOperation(this, () => Validate(Document));
        }

        /// <summary>
        /// On Start the committed ticket is validated and, if valid, its XML becomes this one's.
        /// </summary>
        public void CommitAsync(IPrintSchemaTicket pPrintTicketCommit, out PrintSchemaAsyncOperation ppAsyncOperation)
        {
            Ticket commit = (Ticket)pPrintTicketCommit;
            ppAsyncOperation = new AsyncOperation(this, () =>
            {
                int hr = Validate(commit.Document);
                if (hr == 0)
                {
                    Document = new XDocument(commit.Document);
                }
                return hr;
            });
        }

        /// <summary>
        /// A ticket is valid when each selected option of a feature that the capabilities list is
        /// one of that feature's options there.
        /// </summary>
        private int Validate(XDocument ticket)
        {
            foreach (XElement feature in ticket.Root.Elements(Psf + "Feature"))
            {
                XElement offered = FindFeature(CapabilitiesDocument, NameOf(feature));
                XElement option = feature.Element(Psf + "Option");
                if (offered != null && option != null && FindNamed(offered, Psf + "Option", NameOf(option)) == null)
                {
                    return E_FAIL;
                }
            }
            return 0;
        }

        internal static XElement FindFeature(XDocument document, XName name)
        {
            return FindNamed(document.Root, Psf + "Feature", name);
        }

        /// <summary>
        /// The child element of that kind whose name attribute, a QName, resolves to name.
        /// </summary>
        internal static XElement FindNamed(XElement parent, XName kind, XName name)
        {
            return parent.Elements(kind).FirstOrDefault(e => NameOf(e) == name);
        }

        /// <summary>
        /// The psf:Value of the named child of that kind, or null where either is missing.
        /// </summary>
        internal static XElement ValueOf(XElement parent, XName kind, XName name)
        {
            return parent == null ? null : FindNamed(parent, kind, name)?.Element(Psf + "Value");
        }

        internal static XName NameOf(XElement element)
        {
            return ResolveQName(element, (string)element.Attribute("name"));
        }

        internal static XName ResolveQName(XElement scope, string qname)
        {
            if (qname == null) return null;
            int colon = qname.IndexOf(':');
            XNamespace ns = colon < 0 ? scope.GetDefaultNamespace() : scope.GetNamespaceOfPrefix(qname.Substring(0, colon));
            return (ns ?? XNamespace.None) + qname.Substring(colon + 1);
        }

        /// <summary>
        /// The QName text of name in scope, declaring its namespace on scope when needed.
        /// </summary>
        internal static string QName(XElement scope, XName name)
        {
            string prefix = scope.GetPrefixOfNamespace(name.Namespace);
            if (prefix == null)
            {
                prefix = "ns" + scope.Attributes().Count(a => a.IsNamespaceDeclaration);
                scope.Document.Root.Add(new XAttribute(XNamespace.Xmlns + prefix, name.NamespaceName));
            }
            return prefix + ":" + name.LocalName;
        }
    }

    /// <summary>
    /// Start raises Completed with the ticket and the HRESULT of the work, or the cancelled
    /// HRESULT after Cancel.
    /// </summary>
    public class AsyncOperation : PrintSchemaAsyncOperation
    {
        private readonly IPrintSchemaTicket m_Ticket;
        private readonly Func<int> m_Work;
        private bool m_Cancelled;

        internal AsyncOperation(IPrintSchemaTicket ticket, Func<int> work)
        {
            m_Ticket = ticket;
            m_Work = work;
        }

        public event IPrintSchemaAsyncOperationEvent_CompletedEventHandler Completed;

        public void Start()
        {
            int hr = m_Cancelled ? Ticket.E_CANCELLED : m_Work();
            Completed?.Invoke(m_Ticket, hr);
        }

        public void Cancel()
        {
            m_Cancelled = true;
        }
    }
}
