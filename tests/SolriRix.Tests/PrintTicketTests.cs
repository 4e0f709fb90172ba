/*
 * Exercises TORNERIAPrintTicket in two ways: through the static SolriRix_* calls, where
 * SolriRix_Create hands out an id that names a session until SolriRix_Delete, and through engine
 * objects built directly. Session and Engine both initialise against PrintCapabilities.xml from
 * the output folder; the ticket comes from PrintTicket.xml, the inline EmptyTicket, or a stream
 * saved by an earlier engine. Assertions compare raw long result codes: 0 for success, codes with
 * bit 31 set for failures, and TORNERIAConflict bits ORed into a conflict long by the check calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SolriRix.PrintTicket;
using Xunit;

namespace SolriRix.Tests
{
    public class PrintTicketTests
    {
        /// <summary>
        /// File.OpenRead throws if the sample was not copied to the output folder; the caller owns
        /// and disposes the stream.
        /// </summary>
        private static Stream Sample(string name)
        {
            return File.OpenRead(Path.Combine(AppContext.BaseDirectory, name));
        }

        private static Stream Text(string xml)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(xml));
        }

        /// <summary>
        /// A PrintTicket root with no features, so every setting has to come from defaults when
        /// bDefault is true.
        /// </summary>
        private const string EmptyTicket = "<psf:PrintTicket xmlns:psf=\"http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework\" version=\"1\"/>";

        /// <summary>A session of the static API initialised with defaults from the sample files.</summary>
        private static string Session()
        {
            string id = "";
            long notSelect = 0;
            // Create must succeed first, since the id it writes is what every later static call
            // looks up.
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_Create(ref id));
            using (Stream ticket = Sample("PrintTicket.xml"))
            using (Stream caps = Sample("PrintCapabilities.xml"))
            {
                // true lets defaults fill whatever PrintTicket.xml leaves out.
                Assert.Equal(0, TORNERIAPrintTicket.SolriRix_Initialize(id, ticket, caps, true, ref notSelect));
            }
            return id;
        }

        /// <summary>
        /// The engine is returned even when Initialize fails, so tests can assert on result and
        /// still call the failed engine. The ticket stream is not disposed here.
        /// </summary>
        private static TORNERIAPrintTicket Engine(Stream ticket, bool bDefault, out long result)
        {
            TORNERIAPrintTicket engine = new TORNERIAPrintTicket();
            long notSelect = 0;
            using (Stream caps = Sample("PrintCapabilities.xml"))
            {
                result = engine.Initialize(ticket, caps, bDefault, ref notSelect);
            }
            return engine;
        }

        [Fact]
        public void CreateAndDelete_UnknownIdAnswersMinusOne()
        {
            string id = Session();
            int value = 0;
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_GetValue(id, SettingIdentifier.ColorType, ref value));
            TORNERIAPrintTicket.SolriRix_Delete(id);
            Assert.Equal(-1, TORNERIAPrintTicket.SolriRix_GetValue(id, SettingIdentifier.ColorType, ref value));
            Assert.Equal(-1, TORNERIAPrintTicket.SolriRix_SetValue("no such id", SettingIdentifier.ColorType, 1, CheckTarget.All));
        }

        [Fact]
        public void Initialize_WithDefaults_FillsMissingSettings()
        {
            // Even the featureless ticket initialises to 0 once defaults may fill it.
            Engine(Text(EmptyTicket), true, out long result);
            Assert.Equal(0, result);
        }

        [Fact]
        public void Initialize_WithoutDefaults_NeedsAFullTicket()
        {
            // Without defaults the same empty ticket gives a nonzero code.
            Engine(Text(EmptyTicket), false, out long result);
            Assert.NotEqual(0, result);

            TORNERIAPrintTicket full = Engine(Sample("PrintTicket.xml"), true, out result);
            Stream saved = new MemoryStream();
            Assert.Equal(0, full.Save(ref saved));
            // saved is read back with no Seek, so the test expects Save to leave it readable from
            // the start. A ticket saved from a default-filled engine is complete enough to load
            // with bDefault false.
            Engine(saved, false, out result);
            Assert.Equal(0, result);
        }

        [Fact]
        public void Initialize_ReportsUnreadableTicketAndMissingPageSizes()
        {
            long notSelect = 0;
            TORNERIAPrintTicket engine = new TORNERIAPrintTicket();
            using (Stream caps = Sample("PrintCapabilities.xml"))
            {
                // Text that is not XML gives 0x80000002 before the capabilities matter.
                Assert.Equal(0x80000002L, engine.Initialize(Text("not xml"), caps, true, ref notSelect));
            }
            // Capabilities with no page sizes, here the empty ticket XML passed as capabilities,
            // give 0x80000203.
            Assert.Equal(0x80000203L, engine.Initialize(Text(EmptyTicket), Text(EmptyTicket), true, ref notSelect));
            // Nothing was initialised, so the settings are not reachable.
            int value = 0;
            // After both failures Get answers 0x80000001, the same code Import gives an engine
            // never initialised.
            Assert.Equal(0x80000001L, engine.Get(SettingIdentifier.ColorType, ref value));
        }

        [Fact]
        public void GetSet_IntegerAndString_WithRangeCodes()
        {
            string id = Session();
            int value = 0;
            string text = "";
            // CheckTarget.All checks range and conflicts before the value is stored.
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.ColorType, ColorTypeParamDef.Monochrome, CheckTarget.All));
            TORNERIAPrintTicket.SolriRix_GetValue(id, SettingIdentifier.ColorType, ref value);
            Assert.Equal(ColorTypeParamDef.Monochrome, value);
            // 3 is above the ColorType range and gives 0x80000101; -1 below it gives 0x80000102.
            Assert.Equal(0x80000101L, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.ColorType, 3, CheckTarget.All));
            Assert.Equal(0x80000102L, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.ColorType, -1, CheckTarget.All));
            // Both rejected values left the stored Monochrome untouched.
            TORNERIAPrintTicket.SolriRix_GetValue(id, SettingIdentifier.ColorType, ref value);
            Assert.Equal(ColorTypeParamDef.Monochrome, value);

            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetString(id, SettingIdentifier.Title, "Report", CheckTarget.All));
            TORNERIAPrintTicket.SolriRix_GetString(id, SettingIdentifier.Title, ref text);
            Assert.Equal("Report", text);
            // A 5000-character title exceeds its length limit and takes the same over-range code
            // as integers.
            Assert.Equal(0x80000101L, TORNERIAPrintTicket.SolriRix_SetString(id, SettingIdentifier.Title, new string('x', 5000), CheckTarget.All));
            TORNERIAPrintTicket.SolriRix_Delete(id);
        }

        [Fact]
        public void CheckAndValidateConflict_ReportAConflictingPair()
        {
            string id = Session();
            long conflict = 0;
            // PDF/A-1 does not go with the default PDF 2.0.
            Assert.Equal(0x80000306L, TORNERIAPrintTicket.SolriRix_CheckValue(id, SettingIdentifier.StandardType, 1, ref conflict));
            Assert.NotEqual(0, conflict & TORNERIAConflict.BIT_FLAG_PDFVERSION_20);
            // SetValue with All refuses with the same code as CheckValue.
            Assert.Equal(0x80000306L, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.StandardType, 1, CheckTarget.All));

            conflict = 0;
            // The stored settings still validate with conflict 0, showing the refused SetValue
            // changed nothing.
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_ValidateConflict(id, ref conflict));
            Assert.Equal(0, conflict);
            // Base checks only the range, so the conflicting standard is stored anyway.
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.StandardType, 1, CheckTarget.Base));
            // ValidateConflict reports the stored pair with 0x80000300, not the 0x80000306 of
            // Check and Set, and still sets the PDF 2.0 bit.
            Assert.Equal(0x80000300L, TORNERIAPrintTicket.SolriRix_ValidateConflict(id, ref conflict));
            Assert.NotEqual(0, conflict & TORNERIAConflict.BIT_FLAG_PDFVERSION_20);
            TORNERIAPrintTicket.SolriRix_Delete(id);
        }

        [Fact]
        public void SetPageMediaSize_StandardAndCustom()
        {
            TORNERIAPrintTicket engine = Engine(Sample("PrintTicket.xml"), true, out long result);
            // The list follows the sample capabilities in order, with sizes in microns: Letter
            // width 8.5 in × 25400 = 215900.
            Assert.Equal(0, engine.GetPageMediaSizeList(out List<SkyPageMediaSize> list));
            Assert.Equal(new[] { "ISOA4", "NorthAmericaLetter", "CustomMediaSize" }, list.ConvertAll(s => s.name));
            Assert.Equal(215900, list[1].width);

            string name = "";
            int width = 0, height = 0;
            // The name given is "Letter", but the stored name is NorthAmericaLetter, matched on
            // the exact 215900 × 279400 size.
            Assert.Equal(0, engine.SetPageMediaSize("Letter", 215900, 279400));
            engine.Get(SettingIdentifier.PageMediaSizeName, ref name);
            Assert.Equal("NorthAmericaLetter", name);

            // One micron off any offered size selects CustomMediaSize and keeps the exact width
            // and height.
            Assert.Equal(0, engine.SetPageMediaSize("Letter", 215901, 279400));
            engine.Get(SettingIdentifier.PageMediaSizeName, ref name);
            engine.Get(SettingIdentifier.PageMediaSizeWidth, ref width);
            engine.Get(SettingIdentifier.PageMediaSizeHeight, ref height);
            Assert.Equal(("CustomMediaSize", 215901, 279400), (name, width, height));

            // The saved ticket holds the custom size, read back by a new engine.
            Stream saved = new MemoryStream();
            Assert.Equal(0, engine.Save(ref saved));
            // With bDefault false the custom width has to come from the saved ticket itself.
            TORNERIAPrintTicket reread = Engine(saved, false, out result);
            Assert.Equal(0, result);
            reread.Get(SettingIdentifier.PageMediaSizeWidth, ref width);
            Assert.Equal(215901, width);
        }

        [Fact]
        public void Import_ReplacesTheTicketOfAnInitialisedEngine()
        {
            long notSelect = 0;
            TORNERIAPrintTicket before = new TORNERIAPrintTicket();
            // Import on an engine never initialised answers 0x80000001.
            Assert.Equal(0x80000001L, before.Import(Text(EmptyTicket), Sample("PrintCapabilities.xml"), ref notSelect));

            TORNERIAPrintTicket source = Engine(Text(EmptyTicket), true, out long result);
            // Results of Set and Save are not asserted; the title read back at the end covers
            // them.
            source.Set(SettingIdentifier.Title, "Imported", ref notSelect);
            Stream saved = new MemoryStream();
            source.Save(ref saved);

            TORNERIAPrintTicket engine = Engine(Text(EmptyTicket), true, out result);
            using (Stream caps = Sample("PrintCapabilities.xml"))
            {
                // Import on an initialised engine replaces its ticket, so the title comes from the
                // imported stream and not from the defaults.
                Assert.Equal(0, engine.Import(saved, caps, ref notSelect));
            }
            string title = "";
            engine.Get(SettingIdentifier.Title, ref title);
            Assert.Equal("Imported", title);
        }

        [Fact]
        public void SetIgonoreNotRecommendConflict_WaivesOnlyNotRecommendedConflicts()
        {
            TORNERIAPrintTicket engine = Engine(Text(EmptyTicket), true, out long result);
            long conflict = 0;
            // A target with info flags is not recommended with PDF 2.0.
            Assert.NotEqual(0, engine.Check(SettingIdentifier.Target, 1, CheckTarget.All, ref conflict));
            // With the waiver on, the same check passes, but StandardType 1 still fails with
            // 0x80000306, so only the not-recommended kind is ignored.
            Assert.Equal(0, engine.SetIgonoreNotRecommendConflict(true));
            conflict = 0;
            Assert.Equal(0, engine.Check(SettingIdentifier.Target, 1, CheckTarget.All, ref conflict));
            // A real conflict stays.
            Assert.Equal(0x80000306L, engine.Check(SettingIdentifier.StandardType, 1, CheckTarget.All, ref conflict));
        }

        [Fact]
        public void Save_ThenANewSessionReadsTheSetValues()
        {
            string id = Session();
            // Neither Set result is asserted; the pair read back from the new session checks both.
            TORNERIAPrintTicket.SolriRix_SetString(id, SettingIdentifier.Title, "Saved title", CheckTarget.All);
            TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.ColorType, ColorTypeParamDef.GrayScale, CheckTarget.All);
            Stream saved = new MemoryStream();
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_Save(id, ref saved));
            TORNERIAPrintTicket.SolriRix_Delete(id);

            string other = "";
            long notSelect = 0;
            TORNERIAPrintTicket.SolriRix_Create(ref other);
            using (Stream caps = Sample("PrintCapabilities.xml"))
            {
                // bDefault false, so both values have to survive Save and Initialize on their own.
                Assert.Equal(0, TORNERIAPrintTicket.SolriRix_Initialize(other, saved, caps, false, ref notSelect));
            }
            string title = "";
            int color = 0;
            TORNERIAPrintTicket.SolriRix_GetString(other, SettingIdentifier.Title, ref title);
            TORNERIAPrintTicket.SolriRix_GetValue(other, SettingIdentifier.ColorType, ref color);
            Assert.Equal(("Saved title", ColorTypeParamDef.GrayScale), (title, color));
            TORNERIAPrintTicket.SolriRix_Delete(other);
        }

        [Fact]
        public void ByteCheckedPaths_CountShiftJisBytes()
        {
            TORNERIAPrintTicket engine = Engine(Text(EmptyTicket), true, out long result);
            long conflict = 0;
            // 128 two-byte characters are 256 Shift_JIS bytes, over the limit of 254.
            Assert.Equal(0x80000101L, engine.Check(SettingIdentifier.TimeStampLogPath, new string('あ', 128), CheckTarget.Base, ref conflict));
            // An empty path is within range for a Base check.
            Assert.Equal(0, engine.Check(SettingIdentifier.TimeStampLogPath, "", CheckTarget.Base, ref conflict));
        }

        [Fact]
        public void EmbedBackslashOff_IsSeenByPdfA()
        {
            TORNERIAPrintTicket engine = Engine(Text(EmptyTicket), true, out long result);
            long flag = 0;
            // These two Sets are not asserted; they set up the font state in which EmbedBackslash
            // is checked.
            engine.Set(SettingIdentifier.EmbedFontsType, EmbeddedFontsTypeParamDef.Region, ref flag);
            engine.Set(SettingIdentifier.EmbedDifferentJISGlyph, EmbedDifferentJISGlyphParamDef.Enable, ref flag);
            Assert.Equal(0, engine.Set(SettingIdentifier.EmbedBackslash, EmbedBackslashParamDef.Enable, ref flag));
            long conflict = 0;
            // StandardType 2 (PDFA_2) is only checked, not stored; the return is ignored and only
            // the EmbedBackslash-off bit is tested.
            engine.Check(SettingIdentifier.StandardType, 2, CheckTarget.All, ref conflict);
            Assert.Equal(0, conflict & TORNERIAConflict.BIT_FLAG_FONT_EMBEDBACKSLASH_OFF);

            Assert.Equal(0, engine.Set(SettingIdentifier.EmbedBackslash, EmbedBackslashParamDef.Disable, ref flag));
            conflict = 0;
            engine.Check(SettingIdentifier.StandardType, 2, CheckTarget.All, ref conflict);
            // Disabling EmbedBackslash is what makes PDF/A-2 raise the bit.
            Assert.NotEqual(0, conflict & TORNERIAConflict.BIT_FLAG_FONT_EMBEDBACKSLASH_OFF);
        }

        [Fact]
        public void TimeStampImprint_HoldsItsBitOnlyWhileTheStampIsOn()
        {
            string id = Session();
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.SecurityType, SecurityTypeParamDef.Password, CheckTarget.All));
            // Password and None both pass while the time stamp is off.
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.SecurityType, SecurityTypeParamDef.None, CheckTarget.All));
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.TimeStampFlag, 1, CheckTarget.All));
            // With TimeStampFlag 1, Password now conflicts with 0x80000332; turning the flag back
            // to 0 lets Password through again.
            Assert.Equal(0x80000332L, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.SecurityType, SecurityTypeParamDef.Password, CheckTarget.All));
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.TimeStampFlag, 0, CheckTarget.All));
            Assert.Equal(0, TORNERIAPrintTicket.SolriRix_SetValue(id, SettingIdentifier.SecurityType, SecurityTypeParamDef.Password, CheckTarget.All));
            TORNERIAPrintTicket.SolriRix_Delete(id);
        }

        [Fact]
        public void PdfVersion_TextThatIsNotMajorDotMinorAnswersTheFailureCode()
        {
            TORNERIAPrintTicket engine = Engine(Text(EmptyTicket), true, out long result);
            long flag = 0;
            string version = "";
            // "2" is not major.minor text and gives 0x80000000, the E_POST_STATUS value with no
            // detail ORed in.
            Assert.Equal(0x80000000L, engine.Set(SettingIdentifier.PDFVersion, "2", ref flag));
            Assert.Equal(0x80000000L, engine.Check(SettingIdentifier.PDFVersion, "2", CheckTarget.All, ref flag));
            // A non-numeric major part fails with the same code as a missing minor part.
            Assert.Equal(0x80000000L, engine.Check(SettingIdentifier.PDFVersion, "x.0", CheckTarget.All, ref flag));
            engine.Get(SettingIdentifier.PDFVersion, ref version);
            // Every refused value left the default "2.0" stored.
            Assert.Equal("2.0", version);
        }

        [Fact]
        public void CheckTargetAliases_RunTheFeatureConflictCheck()
        {
            TORNERIAPrintTicket engine = Engine(Text(EmptyTicket), true, out long result);
            long flag = 0;
            // Base stores PDF/A-2 without checking conflicts, setting up the clash for the next
            // lines.
            Assert.Equal(0, engine.Set(SettingIdentifier.StandardType, 2, ref flag, CheckTarget.Base));
            // FeatureValue and Default equal All, so PDF 2.0 runs its own conflict check against
            // the stored PDF/A-2 and fails.
            Assert.NotEqual(0, engine.Set(SettingIdentifier.PDFVersion, "2.0", ref flag, CheckTarget.FeatureValue));
            Assert.NotEqual(0, engine.Set(SettingIdentifier.PDFVersion, "2.0", ref flag, CheckTarget.Default));
            // Base skips the conflict check, so the same value is stored.
            Assert.Equal(0, engine.Set(SettingIdentifier.PDFVersion, "2.0", ref flag, CheckTarget.Base));
            // WatermarkType 0 passes under Default, so that target does not fail for every
            // setting.
            Assert.Equal(0, engine.Set(SettingIdentifier.WatermarkType, 0, ref flag, CheckTarget.Default));
        }
    }
}
