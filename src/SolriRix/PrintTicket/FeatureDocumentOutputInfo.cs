/*
 * Manages the document-output information settings: temporary and final output paths, overwrite
 * behaviour, the save dialog, date-in-file-name, and a PDF version held as two integer properties
 * but exposed as one "major.minor" text setting. Each call is dispatched by identifier to the
 * matching property object. Initialize loads everything and then rebuilds this feature's bits in
 * the shared conflict bitmask. A successful Set rebuilds only the bits for the changed setting.
 * For the PDF version, a conflict check runs before the text is parsed, both halves are validated
 * before either is stored, and UpdateConflictManageFlag keeps at most one version bit set in the
 * mask.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace SolriRix.PrintTicket
{
    class FeatureDocumentOutputInfo : FeatureProperty
    {
        // this feature manages,
        private HashSet<SettingIdentifier> ManageSettingList;

        /// <summary>
        /// PDFMajorVersion and PDFMinorVersion have no identifier of their own; both are read and
        /// written only through SettingIdentifier.PDFVersion.
        /// </summary>
        StringProperty TempOutputPath;
        StringProperty OutputPath;
        IntegerProperty OverWriteType;
        IntegerProperty ShowSaveDialog;
        IntegerProperty AddDateFileName;
        IntegerProperty PDFMajorVersion;
        IntegerProperty PDFMinorVersion;

        /// <summary>
        /// Besides being passed to every property, this flag narrows the conflict mask that
        /// CheckConflictPDFVersion uses for version "2.0".
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        public FeatureDocumentOutputInfo()
        {
            this.ManageSettingList = new HashSet<SettingIdentifier>();
            TempOutputPath = new CTempOutputPath();
            OutputPath = new COutputPath();
            OverWriteType = new COverWriteType();
            ShowSaveDialog = new CShowSaveDialog();
            AddDateFileName = new CAddDateFileName();
            PDFMajorVersion = new CPDFMajorVersion();
            PDFMinorVersion = new CPDFMinorVersion();

            ManageSettingList.Add(SettingIdentifier.TempOutputPath);
            ManageSettingList.Add(SettingIdentifier.OutputPath);
            ManageSettingList.Add(SettingIdentifier.OverWriteType);
            ManageSettingList.Add(SettingIdentifier.ShowSaveDialog);
            ManageSettingList.Add(SettingIdentifier.AddDateFileName);
            // PDFVersion covers both halves of the version, so the loop in Initialize visits it
            // once and rebuilds the version bit from both values.
            ManageSettingList.Add(SettingIdentifier.PDFVersion);
        }


        /// <summary>
        /// If any property throws, the ones after it stay uninitialized and the caller's conflict
        /// mask is not changed.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            long hr = 0x80000000L;
            this.m_bIgonoreNotRecommendConflict = bIgnore;

            try
            {
                PropertyUtil.GetThrow(TempOutputPath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(OutputPath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(OverWriteType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(ShowSaveDialog.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(AddDateFileName.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(PDFMajorVersion.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(PDFMinorVersion.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
            }

            catch
            {
                return hr;
            }

            // Recomputes the version, save-dialog and overwrite bits from the values just loaded;
            // the two path identifiers and AddDateFileName have no branch in
            // UpdateConflictManageFlag, so they leave the mask as it was.
            foreach (SettingIdentifier identifier in ManageSettingList)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return 0x00000000; // S_OK
        }

        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {
            return ManageSettingList.Contains(identifier);
        }

        /// <summary>
        /// Only the three integer settings are served here; the version, even though it is stored
        /// as integers, is returned only as text by the string overload.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.OverWriteType:
                    iValue = OverWriteType.Get();
                    return 0x00000000;
                case SettingIdentifier.ShowSaveDialog:
                    iValue = ShowSaveDialog.Get();
                    return 0x00000000;
                case SettingIdentifier.AddDateFileName:
                    iValue = AddDateFileName.Get();
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }
        }

        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.TempOutputPath:
                    strValue = TempOutputPath.Get();
                    return 0x00000000;
                case SettingIdentifier.OutputPath:
                    strValue = OutputPath.Get();
                    return 0x00000000;
                case SettingIdentifier.PDFVersion:
                    // Joins the two halves with a dot, for example major 1 and minor 7 give "1.7",
                    // and major 2 and minor 0 give "2.0".
                    strValue = string.Format("{0:D}.{1:D}", PDFMajorVersion.Get(), PDFMinorVersion.Get());
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }
        }

        /// <summary>
        /// The property receives the mask by value; on a zero result the ref mask is rebuilt for
        /// this identifier only.
        /// </summary>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long hr = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.OverWriteType:
                    hr = OverWriteType.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.ShowSaveDialog:
                    hr = ShowSaveDialog.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.AddDateFileName:
                    hr = AddDateFileName.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;


                default:
                    return 0x80000000L;
            }

            if (hr == 0x00000000)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return hr;
        }

        /// <summary>
        /// The paths are passed straight to their properties. PDFVersion is parsed here and split
        /// across the two integer properties.
        /// </summary>
        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long hr = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.TempOutputPath:
                    hr = TempOutputPath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.OutputPath:
                    hr = OutputPath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.PDFVersion:
                    // The version-level conflict check runs only for these two targets; other
                    // targets go straight to parsing and per-half checks.
                    if (checkTarget == CheckTarget.FeatureValue || checkTarget == CheckTarget.Conflict)
                    {
                        // A local receives the conflict detail, so the caller of Set does not see
                        // the reason bits; a nonzero result only breaks out, and hr is returned
                        // unchanged.
                        long checkConflictPDF = 0;
                        hr = CheckConflictPDFVersion(strValue, conflictManageFlag, ref checkConflictPDF);
                        if (hr != 0x00000000)
                        {
                            break;
                        }
                    }

                    {
                        // Expects "major.minor". With no dot this is the failure code; with extra
                        // dots the remaining parts are ignored.
                        string[] PDFValue = strValue.Split(new[] { '.' });
                        int PDFMajorValue;
                        int PDFMinorValue;
                        if (!int.TryParse(PDFValue[0], out PDFMajorValue))
                        {
                            return 0x80000000L;
                        }
                        if (PDFValue.Length < 2 || !int.TryParse(PDFValue[1], out PDFMinorValue))
                        {
                            return 0x80000000L;
                        }
                        // Both halves are checked before either is stored, so a rejected minor
                        // value also leaves the stored major value as it was.
                        long conflictedFlag = 0;
                        hr = PDFMajorVersion.Check(PDFMajorValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                        if (hr == 0x00000000)
                        {
                            hr = PDFMinorVersion.Check(PDFMinorValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                            if (hr == 0x00000000)
                            {

                                // The two properties are written only after both Check calls
                                // returned zero.
                                PDFMajorVersion.Set(int.Parse(PDFValue[0]), conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                                PDFMinorVersion.Set(int.Parse(PDFValue[1]), conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                            }
                        }
                    }
                    break;

                default:
                    return 0x80000000L;
            }

            // On success the stored halves are read back, so the version bit placed in the mask
            // matches what was actually kept.
            if (hr == 0x00000000)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return hr;
        }

        /// <summary>
        /// Checks without storing anything and without touching the conflict mask; only
        /// conflictedFlag may be filled in.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long hr = 0x80000000L;
            switch (identifier)
            {
                case SettingIdentifier.OverWriteType:
                    hr = OverWriteType.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.ShowSaveDialog:
                    hr = ShowSaveDialog.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.AddDateFileName:
                    hr = AddDateFileName.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;


                default:
                    return 0x80000000L;
            }

            return hr;
        }

        /// <summary>
        /// As in Set, PDFVersion text that is not "major.minor" returns the failure code.
        /// </summary>
        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // Starts as the failure code, so an identifier that sets nothing would report failure.
            long hr = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.TempOutputPath:
                    hr = TempOutputPath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.OutputPath:
                    hr = OutputPath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.PDFVersion:
                    if (checkTarget == CheckTarget.FeatureValue || checkTarget == CheckTarget.Conflict)
                    {
                        // Here the caller's own conflictedFlag receives the detail, so a version
                        // conflict reports both the overlapping bits and the version reason bit.
                        hr = CheckConflictPDFVersion(strValue, conflictManageFlag, ref conflictedFlag);
                        if (hr != 0x00000000)
                        {
                            break;
                        }
                    }
                    string[] PDFValue = strValue.Split(new[] { '.' });
                    int PDFMajorValue;
                    int PDFMinorValue;
                    // Split always returns at least one element, so index 0 is always present, and
                    // the length test comes before index 1 is read. For example, "" and "17" both
                    // return the failure code.
                    if (!int.TryParse(PDFValue[0], out PDFMajorValue) || PDFValue.Length < 2 || !int.TryParse(PDFValue[1], out PDFMinorValue))
                    {
                        return 0x80000000L;
                    }

                    // The minor half is checked only if the major half passes, so conflictedFlag
                    // holds the result of whichever check stopped the sequence.
                    hr = PDFMajorVersion.Check(PDFMajorValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    if (hr == 0x00000000)
                    {
                        hr = PDFMinorVersion.Check(PDFMinorValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    }
                    break;
                default:
                    return 0x80000000L;
            }

            return hr;
        }

        /// <summary>
        /// Writes the seven properties in order and stops at the first one that throws, possibly
        /// leaving the ticket with only some of the values.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            long hr = 0x80000000L;

            try
            {
                PropertyUtil.GetThrow(TempOutputPath.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(OutputPath.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(OverWriteType.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(ShowSaveDialog.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(AddDateFileName.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(PDFMajorVersion.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(PDFMinorVersion.Update(ref PrintTicket), ref hr);
            }
            catch
            {
                return hr;
            }

            return 0x00000000; // S_OK
        }

        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            this.m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// The paths and the version have no integer default here; ask the string overload for
        /// them.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.OverWriteType:
                    iValue = OverWriteType.GetDefault();
                    return 0x00000000;
                case SettingIdentifier.ShowSaveDialog:
                    iValue = ShowSaveDialog.GetDefault();
                    return 0x00000000;
                case SettingIdentifier.AddDateFileName:
                    iValue = AddDateFileName.GetDefault();
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }


        }

        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.TempOutputPath:
                    strValue = TempOutputPath.GetDefault();
                    return 0x00000000;
                case SettingIdentifier.OutputPath:
                    strValue = OutputPath.GetDefault();
                    return 0x00000000;
                case SettingIdentifier.PDFVersion:
                    // The default version is built the same way as the current one, for example
                    // defaults 1 and 7 give "1.7".
                    strValue = string.Format("{0:D}.{1:D}", PDFMajorVersion.GetDefault(), PDFMinorVersion.GetDefault());
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }
        }

        /// <summary>
        /// Maps a version string to a mask of settings that conflict with it and a reason bit
        /// naming that version, then intersects the mask with the current conflict flags. Only the
        /// six exact strings listed are recognized, so "1.10", "01.3" or text without a dot fall to
        /// default and report no conflict; the caller then handles them by parsing.
        /// </summary>
        private long CheckConflictPDFVersion(string str, long conflictManageFlag, ref long conflictedFlag)
        {
            long PDFManageFlag = 0;
            long conflictReason = 0;
            switch (str)
            {
                case "1.3":
                    PDFManageFlag = TORNERIAConflict.PDFVERSION_13;
                    conflictReason = TORNERIAConflict.BIT_FLAG_PDFVERSION_13;
                    break;

                case "1.4":
                    PDFManageFlag = TORNERIAConflict.PDFVERSION_14;
                    conflictReason = TORNERIAConflict.BIT_FLAG_PDFVERSION_14;
                    break;

                case "1.5":
                    PDFManageFlag = TORNERIAConflict.PDFVERSION_15;
                    conflictReason = TORNERIAConflict.BIT_FLAG_PDFVERSION_15;
                    break;

                case "1.6":
                    PDFManageFlag = TORNERIAConflict.PDFVERSION_16;
                    conflictReason = TORNERIAConflict.BIT_FLAG_PDFVERSION_16;
                    break;

                case "1.7":
                    PDFManageFlag = TORNERIAConflict.PDFVERSION_17;
                    conflictReason = TORNERIAConflict.BIT_FLAG_PDFVERSION_17;
                    break;

                case "2.0":
                    PDFManageFlag = TORNERIAConflict.PDFVERSION_20;
                    conflictReason = TORNERIAConflict.BIT_FLAG_PDFVERSION_20;
                    // With not-recommended conflicts ignored, these bits are removed from the 2.0
                    // mask, so the matching settings no longer count against version 2.0.
                    if (m_bIgonoreNotRecommendConflict)
                    {
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON;
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON;
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_TARGET_INFO_PRODUCERFLAG_ON;
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_TARGET_INFO_CREATORMODEFLAG_ON;
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_TARGET_INFO_KEYWORDFLAG_ON;
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_TARGET_INFO_SUBJECTFLAG_ON;
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_TARGET_INFO_AUTHOREFLAG_ON;
                        PDFManageFlag &= ~TORNERIAConflict.BIT_FLAG_TARGET_INFO_TITLEFLAG_ON;
                    }
                    break;

                default:
                    // A zero return means no conflict was found, so callers continue on to parsing
                    // and range checks.
                    return 0;
            }
            // Only bits that are set in the current mask and also listed for the requested version
            // count as conflicts.
            long flag = conflictManageFlag & PDFManageFlag;

            if (flag > 0)
            {
                // For example, if the "1.4" mask shares one bit with the current flags,
                // conflictedFlag gets that bit plus BIT_FLAG_PDFVERSION_14, and the error code is
                // derived from the shared bit alone.
                conflictedFlag = flag | conflictReason;
                return TORNERIAConflict.GetBitFlagError(flag);
            }

            return 0;
        }

        /// <summary>
        /// Rebuilds from current values the mask bits this feature is responsible for, clearing
        /// each one first so that turning a setting off also removes its bit. Identifiers with no
        /// branch here leave the mask unchanged.
        /// </summary>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            if (identifier == SettingIdentifier.PDFVersion)
            {
                // All six version bits are cleared before one is set, so at most one version bit
                // stays in the mask.
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_PDFVERSION_13;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_PDFVERSION_14;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_PDFVERSION_15;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_PDFVERSION_16;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_PDFVERSION_17;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_PDFVERSION_20;

                // A stored pair that formats to none of the listed strings, such as 1 and 10
                // giving "1.10", leaves no version bit set.
                string PDFValue = string.Format("{0:D}.{1:D}", PDFMajorVersion.Get(), PDFMinorVersion.Get());
                switch (PDFValue)
                {
                    case "1.3":
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_PDFVERSION_13;
                        break;
                    case "1.4":
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_PDFVERSION_14;
                        break;
                    case "1.5":
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_PDFVERSION_15;
                        break;
                    case "1.6":
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_PDFVERSION_16;
                        break;
                    case "1.7":
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_PDFVERSION_17;
                        break;
                    case "2.0":
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_PDFVERSION_20;
                        break;
                    default:
                        break;
                }
            }

            else if (identifier == SettingIdentifier.ShowSaveDialog)
            {
                // The save-dialog bit is set only for the value 1; any other value leaves it
                // clear.
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_SAVEDIALOG_ON;

                int val = 0;
                val = ShowSaveDialog.Get();

                if (val == 1)
                {
                    conflictManageFlag |= TORNERIAConflict.BIT_FLAG_SAVEDIALOG_ON;
                }
            }

            else if (identifier == SettingIdentifier.OverWriteType)
            {
                // Here the bit is set for the value 0 rather than 1; any nonzero overwrite type
                // leaves it clear.
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_OVERWRITE_WARNINGDIALOG;

                int val = 0;
                val = OverWriteType.Get();

                if (val == 0)
                {
                    conflictManageFlag |= TORNERIAConflict.BIT_FLAG_OVERWRITE_WARNINGDIALOG;
                }
            }
        }
    }
}
