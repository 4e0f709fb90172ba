// Example: the print-ticket engine used as a driver's front end calls it.
using System;
using System.Collections.Generic;
using System.IO;
using SolriRix;
using SolriRix.PrintTicket;

// The sample XML files, the logger library and its log all sit in the program's base directory.
string dir = AppContext.BaseDirectory;
// The logger stand-in (TORNERIACoreWrp.dll) lies beside the program and writes TORNERIACoreWrp.log there.
string logFile = Path.Combine(dir, "TORNERIACoreWrp.log");
// Removes the previous log so that the line count printed at the end covers only this run.
// File.Delete does nothing when the file is absent.
File.Delete(logFile);
// The directory is passed without its trailing separator.
Log.Init(dir.TrimEnd(Path.DirectorySeparatorChar));
string id = "";
long notSelect = 0;

// SolriRix_Create fills id, and every static SolriRix_ call below is keyed by it until
// SolriRix_Delete.
Console.WriteLine($"SolriRix_Create: {TORNERIAPrintTicket.SolriRix_Create(ref id)}");
using (Stream ticket = File.OpenRead(Path.Combine(dir, "PrintTicket.xml")))
using (Stream caps = File.OpenRead(Path.Combine(dir, "PrintCapabilities.xml")))
{
    Console.WriteLine($"SolriRix_Initialize: {TORNERIAPrintTicket.SolriRix_Initialize(id, ticket, caps, true, ref notSelect):X}");
}

string title = "";
int colorType = 0;
// Title is set and then read back by GetString; both results are printed in hex.
Console.WriteLine($"SetString Title: {TORNERIAPrintTicket.SolriRix_SetString(id, SettingIdentifier.Title, "Quarterly report", CheckTarget.All):X}");
Console.WriteLine($"GetString Title: {TORNERIAPrintTicket.SolriRix_GetString(id, SettingIdentifier.Title, ref title):X} \"{title}\"");
Console.WriteLine($"SetValue ColorType: {TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.ColorType, ColorTypeParamDef.GrayScale, CheckTarget.All):X}");
TORNERIAPrintTicket.SolriRix_GetValue(id, SettingIdentifier.ColorType, ref colorType);
Console.WriteLine($"GetValue ColorType: {colorType}");
string pdfVersion = "";
TORNERIAPrintTicket.SolriRix_GetString(id, SettingIdentifier.PDFVersion, ref pdfVersion);
Console.WriteLine($"GetString PDFVersion: {pdfVersion}");

long conflict = 0;
// CheckValue tests StandardType 1 without storing it and reports clashes in conflict. conflict is
// reset to 0 before each call that writes it, so bits from an earlier call do not carry over.
Console.WriteLine($"CheckValue StandardType=PDF/A-1: {TORNERIAPrintTicket.SolriRix_CheckValue(id, SettingIdentifier.StandardType, 1, ref conflict):X} conflict={conflict:X}");
conflict = 0;
Console.WriteLine($"ValidateConflict: {TORNERIAPrintTicket.SolriRix_ValidateConflict(id, ref conflict):X} conflict={conflict:X}");
// CheckTarget.Base stores the value after the range check only, as the label says; the
// ValidateConflict after it shows the conflicts the stored value now causes.
Console.WriteLine($"SetValue StandardType=PDF/A-1 (range only): {TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.StandardType, 1, CheckTarget.Base):X}");
conflict = 0;
Console.WriteLine($"ValidateConflict: {TORNERIAPrintTicket.SolriRix_ValidateConflict(id, ref conflict):X} conflict={conflict:X}");
// StandardType is set back to 0 with the full check before the ticket is saved.
Console.WriteLine($"SetValue StandardType=0: {TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.StandardType, 0, CheckTarget.All):X}");

// saved is declared as Stream because SolriRix_Save takes it by ref; it stays open and feeds
// engine.Initialize below.
Stream saved = new MemoryStream();
Console.WriteLine($"SolriRix_Save: {TORNERIAPrintTicket.SolriRix_Save(id, ref saved):X} ({saved.Length} bytes)");
TORNERIAPrintTicket.SolriRix_Delete(id);
// GetValue is called with the deleted id to print what the engine returns for an instance that no
// longer exists.
Console.WriteLine($"GetValue after SolriRix_Delete: {TORNERIAPrintTicket.SolriRix_GetValue(id, SettingIdentifier.ColorType, ref colorType)}");

// Paper sizes are reached through an instance of the engine.
TORNERIAPrintTicket engine = new TORNERIAPrintTicket();
using (Stream caps = File.OpenRead(Path.Combine(dir, "PrintCapabilities.xml")))
{
    // The instance engine reads the ticket saved above together with a freshly opened capabilities
    // file.
    Console.WriteLine($"Initialize from the saved ticket: {engine.Initialize(saved, caps, true, ref notSelect):X}");
}
engine.GetPageMediaSizeList(out List<SkyPageMediaSize> sizes);
foreach (SkyPageMediaSize size in sizes)
{
    Console.WriteLine($"  paper {size.prefixName}:{size.name} \"{size.displayName}\" {size.width}x{size.height}");
}
Console.WriteLine($"SetPageMediaSize Letter: {engine.SetPageMediaSize("Letter", 215900, 279400):X}");
// Postcard is given a size of its own, to exercise the custom-size path.
Console.WriteLine($"SetPageMediaSize custom 100000x150000: {engine.SetPageMediaSize("Postcard", 100000, 150000):X}");
string paperName = "";
int width = 0;
// Name, width and Title are read back through the instance's Get overloads for string and int.
engine.Get(SettingIdentifier.PageMediaSizeName, ref paperName);
engine.Get(SettingIdentifier.PageMediaSizeWidth, ref width);
engine.Get(SettingIdentifier.Title, ref title);
Console.WriteLine($"PageMediaSizeName={paperName} width={width} Title=\"{title}\"");

// The view-model demo gets this same engine, so the Title it sets replaces the one read above.
ViewModelDemo.Run(engine);
PrinterExtensionFlow.Run(dir);

// Log.Free runs after both demos, so their trace lines are in the log before its lines are
// counted.
Log.Free();
Console.WriteLine($"Log: {File.ReadAllLines(logFile).Length} lines in {logFile}");
