/*
 * Holds the watermark part of a print ticket as one typed property object per setting, and
 * dispatches reads, writes, checks and defaults to those objects by SettingIdentifier. Initialize
 * loads every property from the ticket and capabilities XML, and fills in culture-based font
 * settings when no font is loaded. Update writes every property back into the ticket.
 * WatermarkType and WatermarkCA are the only settings checked against other features: before they
 * change, the pending value is tested against bits in a shared conflictManageFlag. After a
 * successful change, this feature's own three watermark bits in that flag are recomputed from the
 * stored type and CA.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Implements the FeatureProperty contract for 28 settings. 23 are integers and 5 are strings,
    /// and each identifier is handled only by the overloads of its own value type.
    /// </summary>
    class FeaturePageWatermark : FeatureProperty
    {
        // public // 

        public FeaturePageWatermark()
        {
            // Filled once here and read by IsManageThisSetting and by the flag refresh loop in
            // Initialize, so an identifier missing from this set is never reported as managed.
            ManageSettingList = new HashSet<SettingIdentifier>();

            // Each field gets its own concrete property object, which does the XML parsing, range
            // checks and serialization for one setting; the methods below only route calls to it.
            // Every one must exist before Initialize, Get or Update runs.
            WatermarkType = new CWatermarkType();
            Foreground = new CForeground();
            BasePosition = new CBasePosition();
            WatermarkHorizontalOffset = new CWatermarkHorizontalOffset();
            WatermarkVerticalOffset = new CWatermarkVerticalOffset();
            WatermarkTiling = new CWatermarkTiling();
            WatermarkAngle = new CWatermarkAngle();
            WatermarkCA = new CWatermarkCA();
            WatermarkText = new CWatermarkText();
            WatermarkFont = new CWatermarkFont();
            WatermarkFontSize = new CWatermarkFontSize();
            WatermarkTextColor = new CWatermarkTextColor();
            WatermarkFontStyle = new CWatermarkFontStyle();
            WatermarkTextRenderingMode = new CWatermarkTextRenderingMode();
            WatermarkLineWidth = new CWatermarkLineWidth();
            WatermarkLineJoin = new CWatermarkLineJoin();
            WatermarkMiterLimit = new CWatermarkMiterLimit();
            WatermarkItalicAngle = new CWatermarkItalicAngle();
            WatermarkFilePath = new CWatermarkFilePath();
            WatermarkFixedAspectRatio = new CWatermarkFixedAspectRatio();
            WatermarkFitPage = new CWatermarkFitPage();
            WatermarkImageWidth = new CWatermarkImageWidth();
            WatermarkImageHeight = new CWatermarkImageHeight();
            WatermarkPdfFilePath = new CWatermarkPdfFilePath();
            WatermarkPdfPage = new CWatermarkPdfPage();
            WatermarkPdfMagnification = new CWatermarkPdfMagnification();
            WatermarkPdfSL = new CWatermarkPdfSL();
            WatermarkPdfPasswordString = new CWatermarkPdfPasswordString();

            // Adding a setting takes a new field and an entry here, plus a case in the Initialize
            // and Update sequences and in the Get, Set, Check and GetDefault overloads that match
            // its value type.
            ManageSettingList.Add(SettingIdentifier.WatermarkType);
            ManageSettingList.Add(SettingIdentifier.Foreground);
            ManageSettingList.Add(SettingIdentifier.BasePosition);
            ManageSettingList.Add(SettingIdentifier.WatermarkHorizontalOffset);
            ManageSettingList.Add(SettingIdentifier.WatermarkVerticalOffset);
            ManageSettingList.Add(SettingIdentifier.WatermarkTiling);
            ManageSettingList.Add(SettingIdentifier.WatermarkAngle);
            ManageSettingList.Add(SettingIdentifier.WatermarkCA);
            ManageSettingList.Add(SettingIdentifier.WatermarkText);
            ManageSettingList.Add(SettingIdentifier.WatermarkFont);
            ManageSettingList.Add(SettingIdentifier.WatermarkFontSize);
            ManageSettingList.Add(SettingIdentifier.WatermarkTextColor);
            ManageSettingList.Add(SettingIdentifier.WatermarkFontStyle);
            ManageSettingList.Add(SettingIdentifier.WatermarkTextRenderingMode);
            ManageSettingList.Add(SettingIdentifier.WatermarkLineWidth);
            ManageSettingList.Add(SettingIdentifier.WatermarkLineJoin);
            ManageSettingList.Add(SettingIdentifier.WatermarkMiterLimit);
            ManageSettingList.Add(SettingIdentifier.WatermarkItalicAngle);
            ManageSettingList.Add(SettingIdentifier.WatermarkFilePath);
            ManageSettingList.Add(SettingIdentifier.WatermarkFixedAspectRatio);
            ManageSettingList.Add(SettingIdentifier.WatermarkFitPage);
            ManageSettingList.Add(SettingIdentifier.WatermarkImageWidth);
            ManageSettingList.Add(SettingIdentifier.WatermarkImageHeight);
            ManageSettingList.Add(SettingIdentifier.WatermarkPdfFilePath);
            ManageSettingList.Add(SettingIdentifier.WatermarkPdfPage);
            ManageSettingList.Add(SettingIdentifier.WatermarkPdfMagnification);
            ManageSettingList.Add(SettingIdentifier.WatermarkPdfSL);
            ManageSettingList.Add(SettingIdentifier.WatermarkPdfPasswordString);
        } // FeaturePageWatermark

        /// <summary>
        /// Loads all watermark properties from PrintTicket and PrintCapabilities, passing bDefault
        /// to each, then applies the font fallback. It returns 0 on success. On the first failure
        /// it stops and returns the code left in lReturn, and conflictManageFlag is left as it came
        /// in.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            // Starts as the failure code; each GetThrow call receives it by reference, and
            // whatever value it holds is what the catch block returns.
            long lReturn = 0x80000000L;

            // Stored before any child property is loaded, so the fallback Set calls below and all
            // later Set and Check calls pass the caller's choice on to the property objects.
            m_bIgonoreNotRecommendConflict = bIgnore;

            try
            {
                // Properties load one at a time in a fixed order; if a call throws, the properties
                // after it are not loaded at all.
                PropertyUtil.GetThrow(WatermarkType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(Foreground.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(BasePosition.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkHorizontalOffset.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkVerticalOffset.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkTiling.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkAngle.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkCA.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkText.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFont.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFontSize.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkTextColor.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFontStyle.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkTextRenderingMode.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkLineWidth.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkLineJoin.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkMiterLimit.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkItalicAngle.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFilePath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFixedAspectRatio.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFitPage.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkImageWidth.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkImageHeight.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfFilePath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfPage.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfMagnification.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfSL.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfPasswordString.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lReturn);

                // Runs after all loads, so the fallback only applies when the loaded font string
                // is empty. It then sets the font together with its six related rendering
                // settings, so that they stay consistent with each other.
                if (WatermarkFont.Get() == "")
                {
                    // Fontの選択肢がない場合は言語に合わせてフォントを選択する
                    String strFont = "";
                    int iFontStyle = 0;
                    int iLineWidth = 0;
                    int iRenderingMode = 0;
                    int iLineJoin = 0;
                    int iMiterLimit = 0;
                    int iItalicAngle = 0;

                    // Uses the culture of the calling thread; the existing comment marks 0x0411 as
                    // Japanese, and every other LCID takes the else branch.
                    int iLCID = System.Globalization.CultureInfo.CurrentCulture.LCID;
                    if (iLCID == 0x0411) // Japanese
                    {
                        // Japanese path: style 1 (bold per the inline comment), line width 20 and
                        // rendering mode 2 from the BOLD_ constants, with line join 0, miter limit
                        // 10000 and italic angle 0.
                        strFont = "MS-PGothic";
                        iFontStyle = 1; /* bold */
                        iLineWidth = BOLD_LINE_WIDTH;
                        iRenderingMode = BOLD_RENDERING_MODE;
                        iLineJoin = BOLD_LINE_JOIN;
                        iMiterLimit = BOLD_MITER_LIMIT;
                        iItalicAngle = BOLD_ITALIC_ANGLE;/* 0度 */
                    }
                    else
                    {
                        // Every other culture: style 0, line width 24 and rendering mode 0 from
                        // the STANDARD_ constants; line join, miter limit and italic angle match
                        // the Japanese path.
                        strFont = "Arial-BoldMT";
                        iFontStyle = 0; /* regular */
                        iLineWidth = STANDARD_LINE_WIDTH;
                        iRenderingMode = STANDARD_RENDERING_MODE;
                        iLineJoin = STANDARD_LINE_JOIN;
                        iMiterLimit = STANDARD_MITER_LIMIT;
                        iItalicAngle = STANDARD_ITALIC_ANGLE;/* 0度 */
                    }

                    // Passed as the conflict flag argument to the fallback Set calls instead of
                    // the caller's conflictManageFlag.
                    long max = 0;
                    // The return codes of these seven Set calls are not examined, so they do not
                    // change what Initialize returns.
                    WatermarkFont.Set(strFont, max, m_bIgonoreNotRecommendConflict, CheckTarget.Base);
                    WatermarkFontStyle.Set(iFontStyle, max, m_bIgonoreNotRecommendConflict, CheckTarget.Base);
                    WatermarkLineWidth.Set(iLineWidth, max, m_bIgonoreNotRecommendConflict, CheckTarget.Base);
                    WatermarkTextRenderingMode.Set(iRenderingMode, max, m_bIgonoreNotRecommendConflict, CheckTarget.Base);
                    WatermarkLineJoin.Set(iLineJoin, max, m_bIgonoreNotRecommendConflict, CheckTarget.Base);
                    WatermarkMiterLimit.Set(iMiterLimit, max, m_bIgonoreNotRecommendConflict, CheckTarget.Base);
                    WatermarkItalicAngle.Set(iItalicAngle, max, m_bIgonoreNotRecommendConflict, CheckTarget.Base);
                }
            }
            catch
            {
                // Returns early, so the flag refresh below is skipped and conflictManageFlag is
                // not touched.
                return lReturn;
            }

            // Runs once per managed identifier, but only WatermarkType and WatermarkCA change
            // anything. Each of those calls recomputes the same three bits from the freshly loaded
            // type and CA.
            foreach (SettingIdentifier identifier in ManageSettingList)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            // Success always returns 0, whatever value GetThrow left in lReturn.
            return 0;
        } // Initialize

        /// <summary>
        /// A pure set lookup; it reads no property state and is correct only while the constructor
        /// set and the switch cases stay in step.
        /// </summary>
        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {
            return ManageSettingList.Contains(identifier);
        } // IsManageThisSetting

        /// <summary>
        /// Routes one of the 23 integer identifiers to its property's stored value. String
        /// identifiers such as WatermarkText are not in this switch and fall through to the failure
        /// code.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.WatermarkType:
                    iValue = WatermarkType.Get();
                    return 0;
                case SettingIdentifier.Foreground:
                    iValue = Foreground.Get();
                    return 0;
                case SettingIdentifier.BasePosition:
                    iValue = BasePosition.Get();
                    return 0;
                case SettingIdentifier.WatermarkHorizontalOffset:
                    iValue = WatermarkHorizontalOffset.Get();
                    return 0;
                case SettingIdentifier.WatermarkVerticalOffset:
                    iValue = WatermarkVerticalOffset.Get();
                    return 0;
                case SettingIdentifier.WatermarkTiling:
                    iValue = WatermarkTiling.Get();
                    return 0;
                case SettingIdentifier.WatermarkAngle:
                    iValue = WatermarkAngle.Get();
                    return 0;
                case SettingIdentifier.WatermarkCA:
                    iValue = WatermarkCA.Get();
                    return 0;
                case SettingIdentifier.WatermarkFontSize:
                    iValue = WatermarkFontSize.Get();
                    return 0;
                case SettingIdentifier.WatermarkTextColor:
                    iValue = WatermarkTextColor.Get();
                    return 0;
                case SettingIdentifier.WatermarkFontStyle:
                    iValue = WatermarkFontStyle.Get();
                    return 0;
                case SettingIdentifier.WatermarkTextRenderingMode:
                    iValue = WatermarkTextRenderingMode.Get();
                    return 0;
                case SettingIdentifier.WatermarkLineWidth:
                    iValue = WatermarkLineWidth.Get();
                    return 0;
                case SettingIdentifier.WatermarkLineJoin:
                    iValue = WatermarkLineJoin.Get();
                    return 0;
                case SettingIdentifier.WatermarkMiterLimit:
                    iValue = WatermarkMiterLimit.Get();
                    return 0;
                case SettingIdentifier.WatermarkItalicAngle:
                    iValue = WatermarkItalicAngle.Get();
                    return 0;
                case SettingIdentifier.WatermarkFixedAspectRatio:
                    iValue = WatermarkFixedAspectRatio.Get();
                    return 0;
                case SettingIdentifier.WatermarkFitPage:
                    iValue = WatermarkFitPage.Get();
                    return 0;
                case SettingIdentifier.WatermarkImageWidth:
                    iValue = WatermarkImageWidth.Get();
                    return 0;
                case SettingIdentifier.WatermarkImageHeight:
                    iValue = WatermarkImageHeight.Get();
                    return 0;
                case SettingIdentifier.WatermarkPdfPage:
                    iValue = WatermarkPdfPage.Get();
                    return 0;
                case SettingIdentifier.WatermarkPdfMagnification:
                    iValue = WatermarkPdfMagnification.Get();
                    return 0;
                case SettingIdentifier.WatermarkPdfSL:
                    iValue = WatermarkPdfSL.Get();
                    return 0;
            }

            // Unmatched identifier: iValue keeps whatever the caller passed in.
            return 0x80000000L;
        } // Get

        /// <summary>
        /// Covers the five string settings, including the text, font name, both file paths and the
        /// PDF password string.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.WatermarkText:
                    strValue = WatermarkText.Get();
                    return 0;
                case SettingIdentifier.WatermarkFont:
                    strValue = WatermarkFont.Get();
                    return 0;
                case SettingIdentifier.WatermarkFilePath:
                    strValue = WatermarkFilePath.Get();
                    return 0;
                case SettingIdentifier.WatermarkPdfFilePath:
                    strValue = WatermarkPdfFilePath.Get();
                    return 0;
                case SettingIdentifier.WatermarkPdfPasswordString:
                    strValue = WatermarkPdfPasswordString.Get();
                    return 0;
            }

            // Integer identifiers land here as well, leaving strValue unchanged.
            return 0x80000000L;
        } // Get

        /// <summary>
        /// Stores an integer setting through its property object. For WatermarkType and
        /// WatermarkCA, the cross-feature conflict test runs first. On a 0 result the watermark
        /// bits in conflictManageFlag are refreshed, so callers must pass the same flag variable
        /// they use for the other features.
        /// </summary>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // Stays at the failure code for an identifier with no case below, which also keeps the
            // flag refresh at the end from running.
            long lReturn = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.WatermarkType:
                    // The cross-feature test runs only for the Default and Conflict targets; any
                    // other target goes straight to the property's own Set.
                    if (checkTarget == CheckTarget.Default || checkTarget == CheckTarget.Conflict)
                    {
                        // The clashing bits are written into this local and then dropped; Set
                        // reports only the error code, while Check passes the bits back to its
                        // caller.
                        long lFlag = 0;

                        // Must run before WatermarkType.Set, because the test pairs the incoming
                        // type with the CA value that is already stored.
                        lReturn = CheckConflictWatermarkType(iValue, conflictManageFlag, ref lFlag);

                        if (lReturn != 0)
                            break;
                    }
                    // Runs when the conflict test returned 0 or was skipped; a nonzero test result
                    // breaks out first and nothing is stored.
                    lReturn = WatermarkType.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.Foreground:
                    lReturn = Foreground.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.BasePosition:
                    lReturn = BasePosition.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkHorizontalOffset:
                    lReturn = WatermarkHorizontalOffset.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkVerticalOffset:
                    lReturn = WatermarkVerticalOffset.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkTiling:
                    lReturn = WatermarkTiling.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkAngle:
                    lReturn = WatermarkAngle.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkCA:
                    // Same guard as WatermarkType, tested from the CA side: the new CA value is
                    // paired with the stored type.
                    if (checkTarget == CheckTarget.Default || checkTarget == CheckTarget.Conflict)
                    {
                        long lFlag = 0;

                        lReturn = CheckConflictWatermarkCA(iValue, conflictManageFlag, ref lFlag);

                        if (lReturn != 0)
                            break;
                    }
                    // Reached only when the CA conflict test passed or was skipped for this
                    // target.
                    lReturn = WatermarkCA.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkFontSize:
                    lReturn = WatermarkFontSize.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkTextColor:
                    lReturn = WatermarkTextColor.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkFontStyle:
                    lReturn = WatermarkFontStyle.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkTextRenderingMode:
                    lReturn = WatermarkTextRenderingMode.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkLineWidth:
                    lReturn = WatermarkLineWidth.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkLineJoin:
                    lReturn = WatermarkLineJoin.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkMiterLimit:
                    lReturn = WatermarkMiterLimit.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkItalicAngle:
                    lReturn = WatermarkItalicAngle.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkFixedAspectRatio:
                    lReturn = WatermarkFixedAspectRatio.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkFitPage:
                    lReturn = WatermarkFitPage.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkImageWidth:
                    lReturn = WatermarkImageWidth.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkImageHeight:
                    lReturn = WatermarkImageHeight.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkPdfPage:
                    lReturn = WatermarkPdfPage.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkPdfMagnification:
                    lReturn = WatermarkPdfMagnification.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkPdfSL:
                    lReturn = WatermarkPdfSL.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
            }

            // Ordering matters: the refresh reads the values just stored. For example, after a
            // type of 1 has been stored with a stored CA of 50, the TEXT_NOT_100 bit becomes set.
            // Identifiers other than type and CA leave the flag unchanged.
            if (lReturn == 0)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return lReturn;
        } // Set

        /// <summary>
        /// String counterpart of Set. None of the five string settings take part in a cross-feature
        /// test, so each value goes straight to its property.
        /// </summary>
        public override long Set(SettingIdentifier identifier, String strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long lReturn = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.WatermarkText:
                    lReturn = WatermarkText.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkFont:
                    lReturn = WatermarkFont.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkFilePath:
                    lReturn = WatermarkFilePath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkPdfFilePath:
                    lReturn = WatermarkPdfFilePath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WatermarkPdfPasswordString:
                    lReturn = WatermarkPdfPasswordString.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
            }

            // The refresh is called here for the same reason as in the integer Set, but a string
            // identifier never matches WatermarkType or WatermarkCA, so the flag is left as it is.
            if (lReturn == 0)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return lReturn;
        } // Set

        /// <summary>
        /// Tests an integer value without storing it. For WatermarkType and WatermarkCA, the
        /// clashing bits from the cross-feature check are written to conflictedFlag, and the check
        /// stops there with that error. The return is the error code for an identifier this feature
        /// does not manage.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // Also the result for an identifier with no case, and conflictedFlag is not written in
            // that case.
            long lReturn = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.WatermarkType:
                    // Outside the Default and Conflict targets, only the property's own Check
                    // runs.
                    if (checkTarget == CheckTarget.Default || checkTarget == CheckTarget.Conflict)
                    {
                        // Unlike Set, the caller's conflictedFlag is passed by reference here, so
                        // the caller can see which bits clashed.
                        lReturn = CheckConflictWatermarkType(iValue, conflictManageFlag, ref conflictedFlag);

                        if (lReturn != 0)
                            break;
                    }
                    // The property check gets the same conflictedFlag, which it may also write to.
                    // Nothing is stored, and the flag bits are not refreshed.
                    lReturn = WatermarkType.Check(iValue, checkTarget, conflictManageFlag,  m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.Foreground:
                    lReturn = Foreground.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.BasePosition:
                    lReturn = BasePosition.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkHorizontalOffset:
                    lReturn = WatermarkHorizontalOffset.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkVerticalOffset:
                    lReturn = WatermarkVerticalOffset.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkTiling:
                    lReturn = WatermarkTiling.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkAngle:
                    lReturn = WatermarkAngle.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkCA:
                    // Mirrors the WatermarkType case: the new CA value is paired with the type
                    // that is already stored.
                    if (checkTarget == CheckTarget.Default || checkTarget == CheckTarget.Conflict)
                    {
                        lReturn = CheckConflictWatermarkCA(iValue, conflictManageFlag, ref conflictedFlag);

                        if (lReturn != 0)
                            break;
                    }
                    lReturn = WatermarkCA.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkFontSize:
                    lReturn = WatermarkFontSize.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkTextColor:
                    lReturn = WatermarkTextColor.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkFontStyle:
                    lReturn = WatermarkFontStyle.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkTextRenderingMode:
                    lReturn = WatermarkTextRenderingMode.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkLineWidth:
                    lReturn = WatermarkLineWidth.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkLineJoin:
                    lReturn = WatermarkLineJoin.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkMiterLimit:
                    lReturn = WatermarkMiterLimit.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkItalicAngle:
                    lReturn = WatermarkItalicAngle.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkFixedAspectRatio:
                    lReturn = WatermarkFixedAspectRatio.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkFitPage:
                    lReturn = WatermarkFitPage.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkImageWidth:
                    lReturn = WatermarkImageWidth.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkImageHeight:
                    lReturn = WatermarkImageHeight.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkPdfPage:
                    lReturn = WatermarkPdfPage.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkPdfMagnification:
                    lReturn = WatermarkPdfMagnification.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkPdfSL:
                    lReturn = WatermarkPdfSL.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
            }

            return lReturn;
        } // Check

        /// <summary>
        /// Tests a string value through its property object only; there is no cross-feature test on
        /// this path, and an unmatched identifier returns the failure code with conflictedFlag
        /// untouched.
        /// </summary>
        public override long Check(SettingIdentifier identifier, String strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long lReturn = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.WatermarkText:
                    lReturn = WatermarkText.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkFont:
                    lReturn = WatermarkFont.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkFilePath:
                    lReturn = WatermarkFilePath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkPdfFilePath:
                    lReturn = WatermarkPdfFilePath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WatermarkPdfPasswordString:
                    lReturn = WatermarkPdfPasswordString.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
            }

            return lReturn;
        } // Check

        /// <summary>
        /// Writes every watermark property into the ticket in the same order Initialize loads them.
        /// It returns 0 when all succeed, and stops at the first failure.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            long lReturn = 0x80000000L;

            try
            {
                // Each property edits the shared ticket element in turn. A failure partway through
                // leaves the earlier writes in the ticket and skips the later ones.
                PropertyUtil.GetThrow(WatermarkType.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(Foreground.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(BasePosition.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkHorizontalOffset.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkVerticalOffset.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkTiling.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkAngle.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkCA.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkText.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFont.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFontSize.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkTextColor.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFontStyle.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkTextRenderingMode.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkLineWidth.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkLineJoin.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkMiterLimit.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkItalicAngle.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFilePath.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFixedAspectRatio.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkFitPage.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkImageWidth.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkImageHeight.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfFilePath.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfPage.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfMagnification.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfSL.Update(ref PrintTicket), ref lReturn);
                PropertyUtil.GetThrow(WatermarkPdfPasswordString.Update(ref PrintTicket), ref lReturn);
            }
            catch
            {
                // Returns the code GetThrow left in lReturn; the ticket may already hold some
                // updated elements.
                return lReturn;
            }

            return 0;
        } // Update

        /// <summary>
        /// Changes the flag for later Set and Check calls only; values already stored are not
        /// checked again.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// Returns the property's default value rather than the stored one, for the same 23 integer
        /// identifiers that Get handles.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.WatermarkType:
                    iValue = WatermarkType.GetDefault();
                    return 0;
                case SettingIdentifier.Foreground:
                    iValue = Foreground.GetDefault();
                    return 0;
                case SettingIdentifier.BasePosition:
                    iValue = BasePosition.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkHorizontalOffset:
                    iValue = WatermarkHorizontalOffset.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkVerticalOffset:
                    iValue = WatermarkVerticalOffset.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkTiling:
                    iValue = WatermarkTiling.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkAngle:
                    iValue = WatermarkAngle.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkCA:
                    iValue = WatermarkCA.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkFontSize:
                    iValue = WatermarkFontSize.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkTextColor:
                    iValue = WatermarkTextColor.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkFontStyle:
                    iValue = WatermarkFontStyle.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkTextRenderingMode:
                    iValue = WatermarkTextRenderingMode.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkLineWidth:
                    iValue = WatermarkLineWidth.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkLineJoin:
                    iValue = WatermarkLineJoin.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkMiterLimit:
                    iValue = WatermarkMiterLimit.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkItalicAngle:
                    iValue = WatermarkItalicAngle.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkFixedAspectRatio:
                    iValue = WatermarkFixedAspectRatio.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkFitPage:
                    iValue = WatermarkFitPage.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkImageWidth:
                    iValue = WatermarkImageWidth.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkImageHeight:
                    iValue = WatermarkImageHeight.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkPdfPage:
                    iValue = WatermarkPdfPage.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkPdfMagnification:
                    iValue = WatermarkPdfMagnification.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkPdfSL:
                    iValue = WatermarkPdfSL.GetDefault();
                    return 0;
            }

            return 0x80000000L;
        } // GetDefault

        /// <summary>
        /// String defaults for the five string identifiers; other identifiers leave strValue
        /// unchanged and return the failure code.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.WatermarkText:
                    strValue = WatermarkText.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkFont:
                    strValue = WatermarkFont.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkFilePath:
                    strValue = WatermarkFilePath.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkPdfFilePath:
                    strValue = WatermarkPdfFilePath.GetDefault();
                    return 0;
                case SettingIdentifier.WatermarkPdfPasswordString:
                    strValue = WatermarkPdfPasswordString.GetDefault();
                    return 0;
            }

            return 0x80000000L;
        } // GetDefault

        // private //
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            // Recomputes this feature's watermark bits from the stored type and CA, and only when
            // one of those two settings was the one that changed.
            if (identifier == SettingIdentifier.WatermarkType || identifier == SettingIdentifier.WatermarkCA)
            {
                // All three bits are cleared first, so a stale bit from an earlier type does not
                // linger. For example, when the type changes from 3 to 1 the PDF bit is removed.
                conflictManageFlag &= (~TORNERIAConflict.BIT_FLAG_WATERMARK_TEXT_NOT_100);
                conflictManageFlag &= (~TORNERIAConflict.BIT_FLAG_WATERMARK_IMAGE_NOT_100);
                conflictManageFlag &= (~TORNERIAConflict.BIT_FLAG_WATERMARK_PDF);

                // Type 0 and any unlisted value set none of the three bits.
                switch (WatermarkType.Get())
                {
                    // Text type sets its bit only when CA differs from 100; for example, a CA of
                    // 100 leaves the flag with all three bits cleared.
                    case 1: //kWatermarkTypeText
                        if (WatermarkCA.Get() != 100)
                            conflictManageFlag |= TORNERIAConflict.BIT_FLAG_WATERMARK_TEXT_NOT_100;
                        break;
                    // Image type works the same way as text, but sets the image bit.
                    case 2: //kWatermarkTypeBitmapImage
                        if (WatermarkCA.Get() != 100)
                            conflictManageFlag |= TORNERIAConflict.BIT_FLAG_WATERMARK_IMAGE_NOT_100;
                        break;
                    // PDF type sets its bit whatever the CA value is.
                    case 3: //kWatermarkTypeCompositePDF
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_WATERMARK_PDF;
                        break;
                }
            }
        }

        /// <summary>
        /// Checks whether switching WatermarkType to iValue would clash with settings already
        /// marked in conflictManageFlag. It compares against the current WatermarkCA, so it must
        /// run before WatermarkType.Set; afterwards the stored type is already the new one. It
        /// returns 0 when there is no clash, or the error from TORNERIAConflict.GetBitFlagError for the
        /// clashing bits.
        /// </summary>
        private long CheckConflictWatermarkType(int iValue, long conflictManageFlag, ref long conflictedFlag)
        {
            // lTargetFlag stays 0 when no rule applies, so lError is 0 and the method returns 0.
            long lTargetFlag = 0;
            long lManageFlag = 0;
            // Read from the stored property, which has not yet been replaced by a pending CA
            // change.
            int iWatermarkCA = WatermarkCA.Get();

            switch (iValue)
            {
                // Type none never clashes, so it returns before any flag is written.
                case 0: //kWatermarkTypeNone
                    return 0;
                case 1: //kWatermarkTypeText
                    // With CA at 100, text type leaves lTargetFlag at 0 and passes.
                    if (iWatermarkCA != 100)
                    {
                        lTargetFlag = conflictManageFlag & TORNERIAConflict.WATERMARK_TEXT_NOT_100;
                        lManageFlag = TORNERIAConflict.BIT_FLAG_WATERMARK_TEXT_NOT_100;
                    }
                    break;
                case 2: //kWatermarkTypeBitmapImage
                    if (iWatermarkCA != 100)
                    {
                        lTargetFlag = conflictManageFlag & TORNERIAConflict.WATERMARK_IMAGE_NOT_100;
                        lManageFlag = TORNERIAConflict.BIT_FLAG_WATERMARK_IMAGE_NOT_100;
                    }
                    break;
                case 3: //kWatermarkTypeCompositePDF
                    // A composite PDF watermark clashes whatever the WatermarkCA value is, and its
                    // mask also takes in BIT_FLAG_PDFVERSION_14 on top of the text and image mask.
                    lTargetFlag = conflictManageFlag & TORNERIAConflict.WATERMARK_PDF;
                    lManageFlag = TORNERIAConflict.BIT_FLAG_WATERMARK_PDF;
                    break;
                // Unknown type values pass without any test.
                default:
                    return 0;
            }

            // Because lTargetFlag was already masked with conflictManageFlag, lError equals
            // lTargetFlag. It holds the other features' bits that fall inside the rule's mask.
            long lError = conflictManageFlag & lTargetFlag;

            if (lError > 0)
            {
                // The clashing bits are merged with this feature's own bit, so the report names
                // both sides. For example, if bit X falls in the text mask, the result is X ORed
                // with BIT_FLAG_WATERMARK_TEXT_NOT_100.
                conflictedFlag = lError | lManageFlag;
                return TORNERIAConflict.GetBitFlagError(lError);
            }

            return 0;
        }

        /// <summary>
        /// Checks whether setting WatermarkCA to iValue would clash, given the stored type and the
        /// bits marked in conflictManageFlag. It must run before WatermarkCA.Set. It returns 0 when
        /// there is no clash, or the error from TORNERIAConflict.GetBitFlagError for the clashing
        /// bits, which are written to conflictedFlag along with this feature's bit.
        /// </summary>
        private long CheckConflictWatermarkCA(int iValue, long conflictManageFlag, ref long conflictedFlag)
        {
            long lTargetFlag = 0;
            long lManageFlag = 0;
            // Read from the stored property; a type change made earlier in the same session is
            // already reflected here.
            int iWatermarkType = WatermarkType.Get();

            // A CA of exactly 100 never clashes: lTargetFlag stays 0 and the method returns 0.
            if (iValue != 100)
            {
                switch (iWatermarkType)
                {
                    // Type none leaves lTargetFlag at 0 and falls through to the no-clash return.
                    case 0: //kWatermarkTypeNone
                        break;
                    case 1: //kWatermarkTypeText
                        lTargetFlag = conflictManageFlag & TORNERIAConflict.WATERMARK_TEXT_NOT_100;
                        lManageFlag = TORNERIAConflict.BIT_FLAG_WATERMARK_TEXT_NOT_100;
                        break;
                    case 2: //kWatermarkTypeBitmapImage
                        lTargetFlag = conflictManageFlag & TORNERIAConflict.WATERMARK_IMAGE_NOT_100;
                        lManageFlag = TORNERIAConflict.BIT_FLAG_WATERMARK_IMAGE_NOT_100;
                        break;
                    // Type 3 lands here, so a PDF watermark never blocks a CA change; the type
                    // test handles the PDF clash.
                    default:
                        return 0;
                }
            }

            // Same derivation as in the type test: lError equals the masked bits from the other
            // features.
            long lError = conflictManageFlag & lTargetFlag;

            if (lError > 0)
            {
                // For example, with text type stored, CA set to 50, and a bit Y inside the text
                // mask, conflictedFlag becomes Y ORed with BIT_FLAG_WATERMARK_TEXT_NOT_100.
                conflictedFlag = lError | lManageFlag;
                return TORNERIAConflict.GetBitFlagError(lError);
            }

            return 0;
        }

        // data //
        private HashSet<SettingIdentifier> ManageSettingList;

        /// <summary>
        /// Integer settings, created in the constructor and replaced nowhere else. Each is read and
        /// written only through the dispatch methods above.
        /// </summary>
        private IntegerProperty WatermarkType;
        private IntegerProperty Foreground;
        private IntegerProperty BasePosition;
        private IntegerProperty WatermarkHorizontalOffset;
        private IntegerProperty WatermarkVerticalOffset;
        private IntegerProperty WatermarkTiling;
        private IntegerProperty WatermarkAngle;
        private IntegerProperty WatermarkCA;
        /// <summary>
        /// StringProperty fields; only the string overloads of Get, Set, Check and GetDefault reach
        /// them.
        /// </summary>
        private StringProperty WatermarkText;
        private StringProperty WatermarkFont;
        private IntegerProperty WatermarkFontSize;
        private IntegerProperty WatermarkTextColor;
        private IntegerProperty WatermarkFontStyle;
        private IntegerProperty WatermarkTextRenderingMode;
        private IntegerProperty WatermarkLineWidth;
        private IntegerProperty WatermarkLineJoin;
        private IntegerProperty WatermarkMiterLimit;
        private IntegerProperty WatermarkItalicAngle;
        private StringProperty WatermarkFilePath;
        private IntegerProperty WatermarkFixedAspectRatio;
        private IntegerProperty WatermarkFitPage;
        private IntegerProperty WatermarkImageWidth;
        private IntegerProperty WatermarkImageHeight;
        private StringProperty WatermarkPdfFilePath;
        private IntegerProperty WatermarkPdfPage;
        private IntegerProperty WatermarkPdfMagnification;
        private IntegerProperty WatermarkPdfSL;
        private StringProperty WatermarkPdfPasswordString;

        /// <summary>
        /// Fallback values used by Initialize for non-Japanese cultures.
        /// </summary>
        private static int STANDARD_LINE_WIDTH = 24;
        private static int STANDARD_RENDERING_MODE = 0;
        private static int STANDARD_LINE_JOIN = 0;  /* miter:マイター */
        private static int STANDARD_MITER_LIMIT = 10000;
        private static int STANDARD_ITALIC_ANGLE = 0;  /* 傾斜なし */
        /// <summary>
        /// Fallback values used by Initialize for the Japanese culture; only line width and
        /// rendering mode differ from the STANDARD set.
        /// </summary>
        private static int BOLD_LINE_WIDTH = 20;
        private static int BOLD_RENDERING_MODE = 2;
        private static int BOLD_LINE_JOIN = 0;  /* miter:マイター */
        private static int BOLD_MITER_LIMIT = 10000;
        /// <summary>
        /// Static initializers run in textual order, so this copies STANDARD_ITALIC_ANGLE's value
        /// when the type is initialized; a later assignment to STANDARD_ITALIC_ANGLE does not
        /// change it.
        /// </summary>
        private static int BOLD_ITALIC_ANGLE = STANDARD_ITALIC_ANGLE;  /* 傾斜なし */

        /// <summary>
        /// Set by Initialize and by SetIgonoreNotRecommendConflict, then passed to every property
        /// Set and Check call.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;
    }
}
