/*
 * Tests drive a SyvaVelManager whose private m_Manager field is replaced, by reflection, with a
 * Manager the tests raise driver events through, so the wrapper layer runs without COM. Most tests
 * get their event args from Event, which subscribes, enables events for DriverId, raises one
 * Printing Preferences event and unsubscribes. They then exercise the wrapped property bag, print
 * ticket features, capabilities, ticket streams, async validate and commit, and request
 * cancellation. m_Request and m_DriverProperties are handed to every raised event, so a test can
 * check on the platform objects what it did through the wrappers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionComAPI.COMWrappers;
using PrinterExtensionPlatform;
using Xunit;

namespace SolriRix.Tests
{
    public class PrinterExtensionTests
    {
        /// <summary>
        /// Static, so every instance uses the same id; EnableEvents and RaiseDriverEvent must be
        /// given the same id for an event to reach subscribers.
        /// </summary>
        private static readonly Guid DriverId = Guid.NewGuid();
        private readonly Manager m_Platform = new Manager();
        private readonly SyvaVelManager m_Manager = new SyvaVelManager();
        /// <summary>
        /// Built from sample XML whose ticket selects ISOA4 for PageMediaSize, which several tests
        /// assert before changing it.
        /// </summary>
        private readonly Ticket m_Ticket = new Ticket(Sample("PrintTicket.xml"), Sample("PrintCapabilities.xml"));
        private readonly Request m_Request = new Request();
        private readonly PropertyBag m_DriverProperties = new PropertyBag();

        public PrinterExtensionTests()
        {
            // Initialize fails without COM; the host puts the stand-in manager in its place.
            Assert.False(m_Manager.Initialize());
            // If this private field is renamed, GetField returns null and SetValue throws a
            // NullReferenceException, so the constructor and every test fail.
            typeof(SyvaVelManager).GetField("m_Manager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Manager, m_Platform);
        }

        private static string Sample(string name)
        {
            // Samples are read from the test assembly's output folder, so the XML files must be
            // copied there at build.
            return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, name));
        }

        private bool Raise(Ticket ticket = null)
        {
            // Returns what RaiseDriverEvent returns; the tests read false as the event not being
            // delivered, for example before EnableEvents or with no subscriber.
            return m_Platform.RaiseDriverEvent(DriverId, new DriverEventArgs
            {
                ReasonId = SyvaVelReason.PrintPreferences,
                SourceApplication = "tests",
                WindowModal = 1,
                PrinterQueue = new Queue("Queue 1", new IntPtr(7)),
                PrintSchemaTicket = ticket ?? m_Ticket,
                DriverProperties = m_DriverProperties,
                UserProperties = new PropertyBag(),
                Request = m_Request
            });
        }

        /// <summary>The event args of one Printing Preferences event, as a subscriber gets them.</summary>
        private SyvaVelEventArgs Event(Ticket ticket = null)
        {
            SyvaVelEventArgs received = null;
            // The handler is removed after the raise, so repeated calls to Event do not pile up
            // handlers on the manager.
            EventHandler<SyvaVelEventArgs> handler = (s, e) => received = e;
            m_Manager.OnDriverEvent += handler;
            m_Manager.EnableEvents(DriverId);
            // Guards the return value: if the event were not delivered, received would still be
            // null.
            Assert.True(Raise(ticket));
            m_Manager.OnDriverEvent -= handler;
            return received;
        }

        [Fact]
        public void DriverEvent_ReachesSubscribersOnlyWhileEnabledAndSubscribed()
        {
            SyvaVelEventArgs received = null;
            EventHandler<SyvaVelEventArgs> handler = (s, e) => received = e;
            m_Manager.OnDriverEvent += handler;
            // A subscriber alone is not enough; with events not yet enabled the raise reports
            // false.
            Assert.False(Raise());
            m_Manager.EnableEvents(DriverId);
            Assert.True(Raise());
            Assert.Equal(SyvaVelReason.PrintPreferences, received.ReasonId);
            // WindowModal is passed as the integer 1 and arrives as the boolean true.
            Assert.Equal(("Queue 1", new IntPtr(7), "tests", true), (received.Queue.Name, received.Queue.Handle, received.SourceApplication, received.WindowModal));
            received.Request.Complete();
            // Completing through the wrapper marks the underlying request passed in Raise.
            Assert.True(m_Request.IsCompleted);

            m_Manager.DisableEvents();
            Assert.False(Raise());
            m_Manager.EnableEvents(DriverId);
            m_Manager.OnDriverEvent -= handler;
            // After re-enabling, removing the only subscriber again makes the raise report false,
            // so delivery needs both conditions.
            Assert.False(Raise());
        }

        [Fact]
        public void PropertyBag_RoundTrips_AndAMissingNameIsAnArgumentException()
        {
            ISPDPrinterPropertyBag bag = Event().DriverProperties;
            bag.SetBool("b", true);
            bag.SetInt("i", -5);
            bag.SetString("s", "text");
            bag.SetBytes("bytes", new byte[] { 1, 2, 3 });
            Assert.True(bag.GetBool("b"));
            Assert.Equal(-5, bag.GetInt("i"));
            Assert.Equal("text", bag.GetString("s"));
            Assert.Equal(new byte[] { 1, 2, 3 }, bag.GetBytes("bytes"));
            using (Stream stream = bag.GetReadStream("bytes"))
            {
                byte[] buffer = new byte[8];
                // Only three bytes are stored, so asking for six returns 3, and they land from
                // offset 2 on: the buffer begins 0, 0, 1, 2, 3.
                Assert.Equal(3, stream.Read(buffer, 2, 6));
                Assert.Equal(new byte[] { 0, 0, 1, 2, 3 }, buffer.Take(5));
            }
            // A missing name throws ArgumentException for value getters and for byte getters
            // alike.
            Assert.Throws<ArgumentException>(() => bag.GetInt("missing"));
            Assert.Throws<ArgumentException>(() => bag.GetBytes("missing"));
        }

        [Fact]
        public void TicketFeature_ReadsOptionsAndSelectsOne()
        {
            ISPDPrintSchemaTicket ticket = Event().PrintSchemaTicket;
            ISPDPrintSchemaFeature feature = ticket.GetFeature("PageMediaSize");
            Assert.Equal(("PageMediaSize", "Paper Size", TORNERIAPrintSchemaSelectionType.PickOne, true), (feature.Name, feature.DisplayName, feature.SelectionType, feature.DisplayUI));
            Assert.Equal("ISOA4", feature.SelectedOption.Name);
            // An unknown key name yields null rather than an exception.
            Assert.Null(ticket.GetFeatureByKeyName("NoSuchFeature"));

            ISPDPrintSchemaOption letter = feature.GetOption("NorthAmericaLetter");
            Assert.False(letter.Selected);
            // Assigning SelectedOption updates the Selected flag seen on options fetched later,
            // and the selected option is the typed page media size option.
            feature.SelectedOption = letter;
            Assert.True(feature.GetOption("NorthAmericaLetter").Selected);
            ISPDPrintSchemaPageMediaSizeOption selected = Assert.IsAssignableFrom<ISPDPrintSchemaPageMediaSizeOption>(ticket.GetFeatureByKeyName("PageMediaSize").SelectedOption);
            // The Letter option reports 215900 by 279400 microns, that is 215.9 by 279.4
            // millimetres.
            Assert.Equal((215900u, 279400u, "Letter"), (selected.WidthInMicrons, selected.HeightInMicrons, selected.DisplayName));
            Assert.Equal(1u, ticket.JobCopiesAllDocuments);
            ticket.JobCopiesAllDocuments = 3;
            Assert.Equal(3u, ticket.JobCopiesAllDocuments);
        }

        [Fact]
        public void Capabilities_GiveOptionsSelectionCopiesAndImageableSize()
        {
            ISPDPrintSchemaCapabilities caps = Event().PrintSchemaTicket.GetCapabilities();
            ISPDPrintSchemaFeature feature = caps.GetFeatureByKeyName("PageMediaSize");
            // Options come back in the order the capabilities list them, and only CustomMediaSize
            // is constrained, by the device.
            Assert.Equal(new[] { "ISOA4", "NorthAmericaLetter", "CustomMediaSize" }, caps.GetOptions(feature).Select(o => o.Name));
            Assert.Equal(new[] { TORNERIAPrintSchemaConstrainedSetting.None, TORNERIAPrintSchemaConstrainedSetting.None, TORNERIAPrintSchemaConstrainedSetting.Device },
                caps.GetOptions(feature).Select(o => o.Constrained));
            Assert.Equal("ISOA4", caps.GetSelectedOptionInPrintTicket(feature).Name);
            Assert.Equal((1u, 999u), (caps.JobCopiesAllDocumentsMinValue, caps.JobCopiesAllDocumentsMaxValue));
            ISPDPrintSchemaPageImageableSize size = caps.PageImageableSize;
            // These imageable size values are those in the sample PrintCapabilities.xml.
            Assert.Equal((210000u, 297000u, 5000u, 287000u), (size.ImageableSizeWidthInMicrons, size.ImageableSizeHeightInMicrons, size.OriginWidthInMicrons, size.ExtentHeightInMicrons));
            using (StreamReader reader = new StreamReader(caps.GetReadStream()))
            {
                Assert.Contains("psk:NorthAmericaLetter", reader.ReadToEnd());
            }
        }

        [Fact]
        public void TicketStreams_WriteThenNotifyXmlChanged()
        {
            ISPDPrintSchemaTicket ticket = Event().PrintSchemaTicket;
            string xml;
            using (StreamReader reader = new StreamReader(ticket.GetReadStream()))
            {
                xml = reader.ReadToEnd();
            }
            using (Stream write = ticket.GetWriteStream())
            {
                byte[] data = Encoding.UTF8.GetBytes(xml.Replace("psk:ISOA4", "psk:NorthAmericaLetter"));
                write.Write(data, 0, data.Length);
            }
            // Writing the stream alone does not re-parse the ticket: the feature still shows the
            // old selection.
            Assert.Equal("ISOA4", ticket.GetFeature("PageMediaSize").SelectedOption.Name);
            // The write stream is disposed first, then NotifyXmlChanged makes the ticket read its
            // new XML.
            ticket.NotifyXmlChanged();
            Assert.Equal("NorthAmericaLetter", ticket.GetFeature("PageMediaSize").SelectedOption.Name);
        }

        [Fact]
        public void ValidateAndCommit_CompleteWithTheTicketAndHResult()
        {
            ISPDPrintSchemaTicket ticket = Event().PrintSchemaTicket;
            List<TORNERIAPrintSchemaAsyncOperationEventArgs> results = new List<TORNERIAPrintSchemaAsyncOperationEventArgs>();
            ISPDPrintSchemaAsyncOperation validate = ticket.ValidateAsync();
            validate.Completed += (s, e) => results.Add(e);
            validate.Start();
            // Completed has already fired once Start returns, so the handler must be attached
            // before Start and results[0] is filled.
            Assert.Equal(0, results[0].HResultOperation);
            Assert.Equal("ISOA4", results[0].PrintTicket.GetFeature("PageMediaSize").SelectedOption.Name);

            // An option the capabilities do not offer fails validation, and a failed commit
            // changes nothing.
            Ticket other = new Ticket(Sample("PrintTicket.xml").Replace("psk:ISOA4", "psk:ISOA3"), Sample("PrintCapabilities.xml"));
            SyvaVelEventArgs otherArgs = Event(other);
            ISPDPrintSchemaAsyncOperation commit = ticket.CommitAsync(otherArgs.PrintSchemaTicket);
            commit.Completed += (s, e) => results.Add(e);
            commit.Start();
            // The ISOA3 ticket fails validation, so the commit reports a nonzero HResult.
            Assert.NotEqual(0, results[1].HResultOperation);

            // Choosing an option offered by the capabilities makes the second ticket valid, and
            // the commit then copies its selection into the first ticket.
            otherArgs.PrintSchemaTicket.GetFeature("PageMediaSize").SelectedOption = otherArgs.PrintSchemaTicket.GetCapabilities().GetFeatureByKeyName("PageMediaSize").GetOption("NorthAmericaLetter");
            commit = ticket.CommitAsync(otherArgs.PrintSchemaTicket);
            commit.Completed += (s, e) => results.Add(e);
            commit.Start();
            Assert.Equal(0, results[2].HResultOperation);
            Assert.Equal("NorthAmericaLetter", ticket.GetFeature("PageMediaSize").SelectedOption.Name);

            ISPDPrintSchemaAsyncOperation cancelled = ticket.ValidateAsync();
            cancelled.Completed += (s, e) => results.Add(e);
            // Cancelling before Start still raises Completed on Start, carrying the same nonzero
            // HResult the request test passes to Cancel.
            cancelled.Cancel();
            cancelled.Start();
            Assert.Equal(unchecked((int)0x800704C7), results[3].HResultOperation);
        }

        [Fact]
        public void Request_CancelCarriesItsStatus()
        {
            // Cancel through the wrapper reaches m_Request with its status and message, and leaves
            // it not completed.
            Event().Request.Cancel(unchecked((int)0x800704C7), "cancelled by the user");
            Assert.Equal((true, false, unchecked((int)0x800704C7), "cancelled by the user"), (m_Request.IsCancelled, m_Request.IsCompleted, m_Request.CancelStatus, m_Request.CancelMessage));
        }

        [Fact]
        public void StreamAdapter_RefusesCallsItsValidationRejects()
        {
            ISPDPrintSchemaTicket ticket = Event().PrintSchemaTicket;
            byte[] buffer = new byte[4];
            Stream read = ticket.GetReadStream();
            Stream write = ticket.GetWriteStream();
            // Each stream refuses the direction it was not opened for.
            Assert.Throws<IOException>(() => read.Write(buffer, 0, 1));
            Assert.Throws<IOException>(() => write.Read(buffer, 0, 1));
            Assert.Throws<IOException>(() => read.Read(buffer, -1, 1));
            Assert.Throws<IOException>(() => read.Read(buffer, 0, -1));
            // Offset 2 plus count 3 exceeds the four-byte buffer; bad offsets, counts and seek
            // origins all surface as IOException, not ArgumentException.
            Assert.Throws<IOException>(() => read.Read(buffer, 2, 3));
            Assert.Throws<IOException>(() => read.Seek(0, (SeekOrigin)3));
            // A valid read returns two bytes and advances Position by the same amount.
            Assert.Equal(2, read.Read(buffer, 2, 2));
            Assert.Equal(2, read.Position);
            read.Dispose();
            // After Dispose, reads, seeks and Length all throw IOException.
            Assert.Throws<IOException>(() => read.Read(buffer, 0, 1));
            Assert.Throws<IOException>(() => read.Seek(0, SeekOrigin.Begin));
            Assert.Throws<IOException>(() => read.Length);
        }
    }
}
