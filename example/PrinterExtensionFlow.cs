// Example: the printer extension flow, on the stand-in of the Windows printer extension platform.
using System;
using System.IO;
using System.Reflection;
using PrinterExtensionComAPI.COMTypes;
using PrinterExtensionComAPI.COMWrappers;
using PrinterExtensionPlatform;
using SolriRix.PrintTicket;

static class PrinterExtensionFlow
{
    /// <summary>
    /// The same id goes to EnableEvents and to both RaiseDriverEvent calls, so the raised events
    /// name the driver the manager was enabled for.
    /// </summary>
    private static readonly Guid DriverId = new Guid("6b0a8e4c-2f1d-4e53-9a7b-1c2d3e4f5a6b");

    /// <summary>
    /// Builds the host objects from the two XML files in dir and wires a SyvaVelManager to the
    /// platform. It then raises one PrintPreferences event for OnDriverEvent to handle, disables
    /// events and raises again to print the result. File.ReadAllText throws if either file is
    /// missing.
    /// </summary>
    public static void Run(string dir)
    {
        // The host's part: the platform with the sample ticket, a queue and the driver's properties.
        Ticket ticket = new Ticket(File.ReadAllText(Path.Combine(dir, "PrintTicket.xml")), File.ReadAllText(Path.Combine(dir, "PrintCapabilities.xml")));
        PropertyBag driverProperties = new PropertyBag();
        // OnDriverEvent reads this DriverName back through the wrapped driver property bag and
        // prints it.
        driverProperties.SetString("DriverName", "PDF driver");
        Manager platform = new Manager();
        // The handler calls Complete on this request, so IsCompleted is printed after the event to
        // show that it was ended.
        Request request = new Request();

        // The caller's part.
        SyvaVelManager manager = new SyvaVelManager();
        // Initialize's result is only printed, and the run goes on whatever it is, because the
        // manager's inner object is set by reflection on the next line.
        Console.WriteLine($"SyvaVelManager.Initialize: {manager.Initialize()} (no COM here)");
        // Creating the COM manager is the host's activation: the stand-in takes its place.
        typeof(SyvaVelManager).GetField("m_Manager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, platform);
        // The handler is attached before EnableEvents and before the event is raised.
        manager.OnDriverEvent += OnDriverEvent;
        manager.EnableEvents(DriverId);

        // The event carries a queue named PDF Printer with handle 1, the shared ticket, both
        // property bags and the request.
        platform.RaiseDriverEvent(DriverId, new DriverEventArgs
        {
            ReasonId = SyvaVelReason.PrintPreferences,
            SourceApplication = "example",
            PrinterQueue = new Queue("PDF Printer", new IntPtr(1)),
            PrintSchemaTicket = ticket,
            DriverProperties = driverProperties,
            UserProperties = new PropertyBag(),
            Request = request
        });
        Console.WriteLine($"request completed: {request.IsCompleted}");
        manager.DisableEvents();
        // Raised with empty args after DisableEvents; the printed result shows whether the event
        // was still delivered.
        Console.WriteLine($"event after DisableEvents delivered: {platform.RaiseDriverEvent(DriverId, new DriverEventArgs())}");
    }

    /// <summary>
    /// Prints the event's reason, queue and driver name and lists the PageMediaSize options. It
    /// then sets Title through the SolriRix engine by loading the ticket's read stream, setting the
    /// value and saving into the ticket's write stream. Finally it commits the ticket
    /// asynchronously and completes the request.
    /// </summary>
    private static void OnDriverEvent(object sender, SyvaVelEventArgs e)
    {
        Console.WriteLine($"driver event: PrintPreferences={e.ReasonId == SyvaVelReason.PrintPreferences} queue={e.Queue.Name} DriverName={e.DriverProperties.GetString("DriverName")}");
        ISPDPrintSchemaTicket ticket = e.PrintSchemaTicket;
        ISPDPrintSchemaCapabilities capabilities = ticket.GetCapabilities();
        // The selected option comes from the ticket itself, while the loop lists every option the
        // capabilities offer for the same feature.
        Console.WriteLine($"  PageMediaSize selected: {ticket.GetFeatureByKeyName("PageMediaSize").SelectedOption.Name}");
        foreach (ISPDPrintSchemaOption option in capabilities.GetOptions(capabilities.GetFeatureByKeyName("PageMediaSize")))
        {
            // The as cast yields null for options that are not page-size options, and ?. then
            // prints an empty width instead of throwing.
            Console.WriteLine($"  option {option.Name} \"{option.DisplayName}\" {(option as ISPDPrintSchemaPageMediaSizeOption)?.WidthInMicrons} microns wide");
        }

        // The engine reads the ticket, changes a setting and writes the ticket back.
        string id = "";
        // notSelect is captured by the Completed handler below, which passes it to
        // SolriRix_Initialize again.
        long notSelect = 0;
        // SolriRix_Create fills id with the key that each later SolriRix_ call in this block uses,
        // until SolriRix_Delete.
        TORNERIAPrintTicket.SolriRix_Create(ref id);
        using (Stream read = ticket.GetReadStream())
        using (Stream caps = capabilities.GetReadStream())
        {
            // The using blocks close both streams as soon as Initialize returns. Results are
            // printed in hex.
            Console.WriteLine($"  SolriRix_Initialize: {TORNERIAPrintTicket.SolriRix_Initialize(id, read, caps, true, ref notSelect):X}");
        }
        Console.WriteLine($"  SetString Title: {TORNERIAPrintTicket.SolriRix_SetString(id, SettingIdentifier.Title, "Set in the printer extension", CheckTarget.All):X}");
        using (Stream write = ticket.GetWriteStream())
        {
            // SolriRix_Save takes its stream by ref, so it gets a local copy of the reference; the
            // using still disposes the original write stream.
            Stream target = write;
            Console.WriteLine($"  SolriRix_Save: {TORNERIAPrintTicket.SolriRix_Save(id, ref target):X}");
        }
        TORNERIAPrintTicket.SolriRix_Delete(id);
        // The ticket's XML was rewritten through its stream, and the ticket interface takes such
        // edits only after this call.
        ticket.NotifyXmlChanged();

        // The ticket is passed as its own commit target.
        ISPDPrintSchemaAsyncOperation commit = ticket.CommitAsync(ticket);
        // Loads the committed ticket into a fresh engine instance, using the outer capabilities,
        // to read Title back and print it with the operation's HRESULT.
        commit.Completed += (s, args) =>
        {
            string committed = "";
            string title = "";
            TORNERIAPrintTicket.SolriRix_Create(ref committed);
            using (Stream read = args.PrintTicket.GetReadStream())
            using (Stream caps = capabilities.GetReadStream())
            {
                TORNERIAPrintTicket.SolriRix_Initialize(committed, read, caps, true, ref notSelect);
            }
            TORNERIAPrintTicket.SolriRix_GetString(committed, SettingIdentifier.Title, ref title);
            TORNERIAPrintTicket.SolriRix_Delete(committed);
            Console.WriteLine($"  CommitAsync completed: HRESULT {args.HResultOperation:X}, Title in the committed ticket \"{title}\"");
        };
        // Start is called only after Completed has been attached.
        commit.Start();
        // The request is completed right after Start, without waiting for Completed.
        e.Request.Complete();
    }
}
