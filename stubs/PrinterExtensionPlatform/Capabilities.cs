// Stand-in for the Windows printer extension platform: the capabilities of a ticket, its features
// and options, read from the PrintCapabilities XML and the PrintTicket XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PrinterExtensionLib;
using static PrinterExtensionPlatform.Ticket;

namespace PrinterExtensionPlatform
{
    public class Capabilities : IPrintSchemaCapabilities
    {
        private readonly Ticket m_Ticket;

        internal Capabilities(Ticket ticket)
        {
            m_Ticket = ticket;
        }

        private XElement Root { get { return m_Ticket.CapabilitiesDocument.Root; } }

        public object XmlNode
        {
            // This stub gives a stream over a UTF-8 copy of the capabilities XML, unformatted and
            // with no write-back callback. The platform's XmlNode gives an XML DOM node
            // (IXMLDOMNode) instead.
            get { return new ComStream(Encoding.UTF8.GetBytes(m_Ticket.CapabilitiesDocument.ToString(SaveOptions.DisableFormatting)), null); }
        }

        public IPrintSchemaFeature GetFeatureByKeyName(string bstrKeyName)
        {
            return GetFeature(bstrKeyName, Psk.NamespaceName);
        }

        public IPrintSchemaFeature GetFeature(string bstrName, string bstrNamespaceUri)
        {
            XName name = XName.Get(bstrName, bstrNamespaceUri);
            return FindFeature(m_Ticket.CapabilitiesDocument, name) == null ? null : new Feature(m_Ticket, name);
        }

        public IPrintSchemaPageImageableSize PageImageableSize
        {
            get { return new PageImageableSize(FindNamed(Root, Psf + "Property", Psk + "PageImageableSize")); }
        }

        public uint JobCopiesAllDocumentsMinValue { get { return CopiesLimit("MinValue"); } }

        public uint JobCopiesAllDocumentsMaxValue { get { return CopiesLimit("MaxValue"); } }

        private uint CopiesLimit(string property)
        {
            XElement def = FindNamed(Root, Psf + "ParameterDef", Psk + "JobCopiesAllDocuments");
            return uint.Parse(FindNamed(def, Psf + "Property", Psf + property).Value);
        }

        public IPrintSchemaOption GetSelectedOptionInPrintTicket(IPrintSchemaFeature pFeature)
        {
            return pFeature.SelectedOption;
        }

        public IPrintSchemaOptionCollection GetOptions(IPrintSchemaFeature pFeature)
        {
            return new OptionCollection(((Feature)pFeature).Options().ToList());
        }
    }

    /// <summary>
    /// A feature by name: its selection lives in the ticket, its options and labels in the
    /// capabilities.
    /// </summary>
    public class Feature : IPrintSchemaFeature
    {
        private readonly Ticket m_Ticket;
        private readonly XName m_Name;

        internal Feature(Ticket ticket, XName name)
        {
            m_Ticket = ticket;
            m_Name = name;
        }

        private XElement Offered { get { return FindFeature(m_Ticket.CapabilitiesDocument, m_Name); } }

        private XElement InTicket { get { return FindFeature(m_Ticket.Document, m_Name); } }

        public string Name { get { return m_Name.LocalName; } }

        public string NamespaceUri { get { return m_Name.NamespaceName; } }

        public string DisplayName { get { return Option.Label(Offered) ?? Name; } }

        public tagPrintSchemaSelectionType SelectionType
        {
            get
            {
                return PropertyName(Offered, Psf + "SelectionType") == Psk + "PickMany"
                    ? tagPrintSchemaSelectionType.PrintSchemaSelectionType_PickMany
                    : tagPrintSchemaSelectionType.PrintSchemaSelectionType_PickOne;
            }
        }

        /// <summary>
        /// Shown unless the capabilities say psk:DisplayUI is psk:Hide.
        /// </summary>
        public int DisplayUI
        {
            get { return PropertyName(Offered, Psk + "DisplayUI") == Psk + "Hide" ? 0 : 1; }
        }

        public IPrintSchemaOption GetOption(string bstrName, string bstrNamespaceUri)
        {
            XName name = XName.Get(bstrName, bstrNamespaceUri);
            return Options().FirstOrDefault(o => o.QualifiedName == name);
        }

        public IPrintSchemaOption SelectedOption
        {
            get
            {
                XElement selected = InTicket?.Element(Psf + "Option");
                if (selected == null) return null;
                XName name = NameOf(selected);
                return Options().FirstOrDefault(o => o.QualifiedName == name) ?? Option.Create(m_Ticket, m_Name, selected);
            }
            set
            {
                // The ticket's option becomes the chosen one, with its scored properties.
                Option option = (Option)value;
                XElement root = m_Ticket.Document.Root;
                XElement feature = InTicket;
                if (feature == null)
                {
                    feature = new XElement(Psf + "Feature", new XAttribute("name", QName(root, m_Name)));
                    root.Add(feature);
                }
                feature.Elements(Psf + "Option").Remove();
                feature.AddFirst(new XElement(Psf + "Option",
                    new XAttribute("name", QName(root, option.QualifiedName)),
                    option.Element.Elements(Psf + "ScoredProperty")));
            }
        }

        internal IEnumerable<Option> Options()
        {
            XElement offered = Offered;
            if (offered == null) return Enumerable.Empty<Option>();
            return offered.Elements(Psf + "Option").Select(e => Option.Create(m_Ticket, m_Name, e));
        }

        /// <summary>
        /// The QName value of a property of the element, resolved.
        /// </summary>
        internal static XName PropertyName(XElement element, XName property)
        {
            XElement value = ValueOf(element, Psf + "Property", property);
            return value == null ? null : ResolveQName(value, value.Value.Trim());
        }
    }

    public class Option : IPrintSchemaOption
    {
        private readonly Ticket m_Ticket;
        private readonly XName m_Feature;

        internal Option(Ticket ticket, XName feature, XElement element)
        {
            m_Ticket = ticket;
            m_Feature = feature;
            Element = element;
            QualifiedName = NameOf(element);
        }

        /// <summary>
        /// Page media size and N-up options get their own types, as on the platform.
        /// </summary>
        internal static Option Create(Ticket ticket, XName feature, XElement element)
        {
            if (feature == Psk + "PageMediaSize") return new PageMediaSizeOption(ticket, feature, element);
            if (feature == Psk + "JobNUpAllDocumentsContiguously" || feature == Psk + "DocumentNUp") return new NUpOption(ticket, feature, element);
            return new Option(ticket, feature, element);
        }

        internal XElement Element { get; }

        internal XName QualifiedName { get; }

        public string Name { get { return QualifiedName.LocalName; } }

        public string NamespaceUri { get { return QualifiedName.NamespaceName; } }

        public string DisplayName { get { return Label(Element) ?? Name; } }

        public int Selected
        {
            get
            {
                XElement selected = FindFeature(m_Ticket.Document, m_Feature)?.Element(Psf + "Option");
                return selected != null && NameOf(selected) == QualifiedName ? 1 : 0;
            }
        }

        public tagPrintSchemaConstrainedSetting Constrained
        {
            get
            {
                XName constrained = ResolveQName(Element, (string)Element.Attribute("constrained"));
                if (constrained == Psk + "PrintTicketSettings") return tagPrintSchemaConstrainedSetting.PrintSchemaConstrainedSetting_PrintTicket;
                if (constrained == Psk + "AdminSettings") return tagPrintSchemaConstrainedSetting.PrintSchemaConstrainedSetting_Admin;
                if (constrained == Psk + "DeviceSettings") return tagPrintSchemaConstrainedSetting.PrintSchemaConstrainedSetting_Device;
                return tagPrintSchemaConstrainedSetting.PrintSchemaConstrainedSetting_None;
            }
        }

        /// <summary>
        /// The integer value of a scored property of the option.
        /// </summary>
        internal uint Scored(string property)
        {
            return uint.Parse(ValueOf(Element, Psf + "ScoredProperty", Psk + property).Value);
        }

        internal static string Label(XElement element)
        {
            return ValueOf(element, Psf + "Property", Psk + "DisplayName")?.Value;
        }
    }

    public class PageMediaSizeOption : Option, IPrintSchemaPageMediaSizeOption
    {
        internal PageMediaSizeOption(Ticket ticket, XName feature, XElement element) : base(ticket, feature, element) { }

        public uint WidthInMicrons { get { return Scored("MediaSizeWidth"); } }

        public uint HeightInMicrons { get { return Scored("MediaSizeHeight"); } }
    }

    public class NUpOption : Option, IPrintSchemaNUpOption
    {
        internal NUpOption(Ticket ticket, XName feature, XElement element) : base(ticket, feature, element) { }

        public uint PagesPerSheet { get { return Scored("PagesPerSheet"); } }
    }

    public class OptionCollection : IPrintSchemaOptionCollection
    {
        private readonly List<Option> m_Options;

        internal OptionCollection(List<Option> options)
        {
            m_Options = options;
        }

        public uint Count { get { return (uint)m_Options.Count; } }

        public IPrintSchemaOption GetAt(uint ulIndex) { return m_Options[(int)ulIndex]; }

        public IEnumerator GetEnumerator() { return m_Options.GetEnumerator(); }
    }

    /// <summary>
    /// The psk:PageImageableSize property of the capabilities, in microns.
    /// </summary>
    public class PageImageableSize : IPrintSchemaPageImageableSize
    {
        private readonly XElement m_Property;

        internal PageImageableSize(XElement property)
        {
            m_Property = property;
        }

        public string Name { get { return "PageImageableSize"; } }

        public string NamespaceUri { get { return Psk.NamespaceName; } }

        public uint ImageableSizeWidthInMicrons { get { return Value(m_Property, "ImageableSizeWidth"); } }

        public uint ImageableSizeHeightInMicrons { get { return Value(m_Property, "ImageableSizeHeight"); } }

        public uint OriginWidthInMicrons { get { return Value(Area, "OriginWidth"); } }

        public uint OriginHeightInMicrons { get { return Value(Area, "OriginHeight"); } }

        public uint ExtentWidthInMicrons { get { return Value(Area, "ExtentWidth"); } }

        public uint ExtentHeightInMicrons { get { return Value(Area, "ExtentHeight"); } }

        private XElement Area { get { return FindNamed(m_Property, Psf + "Property", Psk + "ImageableArea"); } }

        private static uint Value(XElement parent, string property)
        {
            return uint.Parse(ValueOf(parent, Psf + "Property", Psk + property).Value);
        }
    }
}
