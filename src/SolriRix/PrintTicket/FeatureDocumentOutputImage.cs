/*
 * Holds four document-output imaging settings and routes each request to the matching property
 * object by setting identifier. OutputMode, ImagingPageSet and EmbedTransparencyText are
 * integer-valued and served by the int overloads, while ImagingRange is text-valued and served
 * only by the string overloads. Initialize must run first: it fills every property from the print
 * ticket and capabilities, then offers each managed identifier to UpdateConflictManageFlag so that
 * the shared conflict bitmask can follow the loaded values. Set and Check pass that bitmask and
 * the ignore-not-recommended flag down to the property. Update writes all four values back into
 * the ticket in a fixed order.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace SolriRix.PrintTicket
{
    class FeatureDocumentOutputImage : FeatureProperty
    {
        // this feature manages,
        private HashSet<SettingIdentifier> ManageSettingList;

        /// <summary>
        /// Integer-typed values are reachable only through the int overloads of Get, Set, Check and
        /// GetDefault, and ImagingRange only through the string ones, so asking the wrong overload
        /// for an identifier returns the failure code.
        /// </summary>
        IntegerProperty OutputMode;
        IntegerProperty ImagingPageSet;
        StringProperty ImagingRange;
        IntegerProperty EmbedTransparencyText;

        /// <summary>
        /// Set by Initialize and by SetIgonoreNotRecommendConflict, and passed unchanged to every
        /// property Set and Check call made afterwards.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        public FeatureDocumentOutputImage()
        {
            ManageSettingList = new HashSet<SettingIdentifier>();
            OutputMode = new COutputMode();
            ImagingPageSet = new CImagingPageSet();
            ImagingRange = new CImagingRange();
            EmbedTransparencyText = new CEmbedTransparencyText();

            ManageSettingList.Clear();
            ManageSettingList.Add(SettingIdentifier.OutputMode);
            ManageSettingList.Add(SettingIdentifier.ImagingPageSet);
            ManageSettingList.Add(SettingIdentifier.ImagingRange);
            ManageSettingList.Add(SettingIdentifier.EmbedTransparencyText);
        }


        /// <summary>
        /// Any property that throws stops the sequence; the properties after it are left
        /// uninitialized, and conflictManageFlag is not touched.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            // Starts as the failure code and is passed by ref to each GetThrow, so whatever it
            // holds when a call throws is what the catch returns.
            long hr = 0x80000000L;
            this.m_bIgonoreNotRecommendConflict = bIgnore;

            try
            {
                PropertyUtil.GetThrow(OutputMode.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(ImagingPageSet.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(ImagingRange.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(EmbedTransparencyText.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
            }

            catch
            {
                return hr;
            }

            // This runs only after all four properties loaded without an exception, so the values
            // it reads are the freshly initialized ones.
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
        /// ImagingRange falls to default here because its value is a string; use the string
        /// overload for it.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.OutputMode:
                    iValue = OutputMode.Get();
                    return 0x00000000;
                case SettingIdentifier.ImagingPageSet:
                    iValue = ImagingPageSet.Get();
                    return 0x00000000;
                case SettingIdentifier.EmbedTransparencyText:
                    iValue = EmbedTransparencyText.Get();
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }
        }

        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            if (identifier == SettingIdentifier.ImagingRange)
            {
                strValue = ImagingRange.Get();
                return 0x00000000;
            }
            return 0x80000000L;
        }

        /// <summary>
        /// The property receives conflictManageFlag by value, so it cannot change the caller's
        /// mask. Only a zero result leads to the ref update below, which keeps the mask unchanged
        /// when a value is rejected.
        /// </summary>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long hr = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.OutputMode:
                    hr = OutputMode.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.ImagingPageSet:
                    hr = ImagingPageSet.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.EmbedTransparencyText:
                    hr = EmbedTransparencyText.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    // An identifier this feature does not handle as an integer returns at once, so
                    // UpdateConflictManageFlag is never reached for it.
                    return 0x80000000L;
            }

            if (hr == 0x00000000)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return hr;
        }

        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long hr = 0x80000000L;

            if (identifier == SettingIdentifier.ImagingRange)
            {
                hr = ImagingRange.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
            }
            else
            {
                return 0x80000000L;
            }

            if (hr == 0x00000000)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return hr;
        }

        /// <summary>
        /// Unlike Set, this neither stores the value nor updates conflictManageFlag; any conflict
        /// detail comes back only through conflictedFlag as filled in by the property.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long hr = 0x80000000L;
            switch (identifier)
            {
                case SettingIdentifier.OutputMode:
                    hr = OutputMode.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.ImagingPageSet:
                    hr = ImagingPageSet.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.EmbedTransparencyText:
                    hr = EmbedTransparencyText.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                default:
                    return 0x80000000L;
            }
            return hr;
        }

        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long hr = 0x80000000L;
            if (identifier == SettingIdentifier.ImagingRange)
            {
                hr = ImagingRange.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
            }
            else
            {
                return 0x80000000L;
            }

            return hr;
        }

        /// <summary>
        /// Writes happen in declaration order and stop at the first property that throws, so the
        /// ticket may be left with only the earlier values written.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            long hr = 0x80000000L;

            try
            {
                PropertyUtil.GetThrow(OutputMode.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(ImagingPageSet.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(ImagingRange.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(EmbedTransparencyText.Update(ref PrintTicket), ref hr);
            }
            catch
            {
                return hr;
            }

            return 0x00000000; // S_OK
        }

        /// <summary>
        /// Affects only later Set and Check calls; values already stored are not checked again.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            this.m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// Reports each property's default without changing the current value; ImagingRange again
        /// needs the string overload.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.OutputMode:
                    iValue = OutputMode.GetDefault();
                    return 0x00000000;
                case SettingIdentifier.ImagingPageSet:
                    iValue = ImagingPageSet.GetDefault();
                    return 0x00000000;
                case SettingIdentifier.EmbedTransparencyText:
                    iValue = EmbedTransparencyText.GetDefault();
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }
        }

        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            if (identifier == SettingIdentifier.ImagingRange)
            {
                strValue = ImagingRange.GetDefault();
                return 0x00000000;
            }
            return 0x80000000L;
        }

        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {

        }
    }
}
