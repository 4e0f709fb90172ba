/*
 * Groups six link-drawing settings (flag, line width, line style, dash pattern, line color, text
 * color) behind one feature interface, routing each call by SettingIdentifier to the property
 * object that owns that setting. Initialize must run first: it loads every property from the print
 * ticket and capabilities, stores the ignore flag and then recomputes the caller's
 * conflict-management mask. Set forwards a value to the owning property and, only on success,
 * refreshes the mask. Check forwards a candidate value and lets the property report conflicts
 * through conflictedFlag. Update writes all six properties back into the ticket, and the ignore
 * flag stored here is passed into every Set and Check call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolriRix.PrintTicket
{
    class FeaturePageLink : FeatureProperty
    {
        /// <summary>
        /// Identifiers this feature answers for, filled once in the constructor;
        /// IsManageThisSetting and the mask refresh after Initialize both read it, and being a set
        /// it ignores a repeated Add.
        /// </summary>
        HashSet<SettingIdentifier> ManageSettingList;
        IntegerProperty LinkFlag;
        IntegerProperty LinkLineWidth;
        IntegerProperty LinkLineStyle;
        StringProperty LinkDashPattern;
        IntegerProperty LinkLineColor;
        StringProperty LinkTextColor;
        /// <summary>
        /// Passed unchanged into every property Set and Check; it stays false until Initialize or
        /// SetIgonoreNotRecommendConflict assigns it.
        /// </summary>
        bool m_bIgonoreNotRecommendConflict;

        public FeaturePageLink()
        {
            ManageSettingList = new HashSet<SettingIdentifier>();
            LinkFlag = new CLinkFlag();
            LinkLineWidth = new CLinkLineWidth();
            LinkLineStyle = new CLinkLineStyle();
            LinkDashPattern = new CLinkDashPattern();
            LinkLineColor = new CLinkLineColor();
            LinkTextColor = new CLinkTextColor();
            ManageSettingList.Add(SettingIdentifier.LinkFlag);
            ManageSettingList.Add(SettingIdentifier.LinkLineWidth);
            ManageSettingList.Add(SettingIdentifier.LinkLineStyle);
            ManageSettingList.Add(SettingIdentifier.LinkDashPattern);
            ManageSettingList.Add(SettingIdentifier.LinkLineColor);
            ManageSettingList.Add(SettingIdentifier.LinkTextColor);
        }

        /// <summary>
        /// Initializes the properties in a fixed order, each result going through
        /// PropertyUtil.GetThrow with lErrorCode by reference; if any call throws, later properties
        /// stay uninitialized, the mask is left as passed in and the current lErrorCode is
        /// returned.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, Boolean bDefault, Boolean bIgnore, ref long conflictManageFlag)
        {
            long lErrorCode = (long)SolriRixErrorCode.E_UNDEFINE;
            // Stored before the try block, so the ignore setting takes effect even when a property
            // fails to initialize.
            m_bIgonoreNotRecommendConflict = bIgnore;
            
            try
            {
                PropertyUtil.GetThrow(LinkFlag.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lErrorCode);
                PropertyUtil.GetThrow(LinkLineWidth.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lErrorCode);
                PropertyUtil.GetThrow(LinkLineStyle.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lErrorCode);
                PropertyUtil.GetThrow(LinkDashPattern.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lErrorCode);
                PropertyUtil.GetThrow(LinkLineColor.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lErrorCode);
                PropertyUtil.GetThrow(LinkTextColor.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lErrorCode);
            }
            catch
            {
                return lErrorCode;
            }

            // Only the LinkFlag entry changes the mask, so the other five passes are no-ops and
            // the set's iteration order does not affect the result.
            foreach (SettingIdentifier identifier in ManageSettingList)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return (long)SolriRixErrorCode.ERROR_OK;
        }

        public override Boolean IsManageThisSetting(SettingIdentifier identifier)
        {
            return ManageSettingList.Contains(identifier);
        }

        /// <summary>
        /// Serves only the four integer settings; LinkDashPattern and LinkTextColor are strings, so
        /// asking for them here returns E_UNDEFINE and leaves iValue unchanged.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.LinkFlag:
                    iValue = LinkFlag.Get();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkLineWidth:
                    iValue = LinkLineWidth.Get();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkLineStyle:
                    iValue = LinkLineStyle.Get();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkLineColor:
                    iValue = LinkLineColor.Get();
                    return (long)SolriRixErrorCode.ERROR_OK;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }
        }

        /// <summary>
        /// String counterpart of the integer Get: only the dash pattern and text color are
        /// answered, and any other identifier returns E_UNDEFINE without touching strValue.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.LinkDashPattern:
                    strValue = LinkDashPattern.Get();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkTextColor:
                    strValue = LinkTextColor.Get();
                    return (long)SolriRixErrorCode.ERROR_OK;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }
        }

        /// <summary>
        /// The mask is handed to the property by value as input to its own validation; this method
        /// alone refreshes the caller's copy, and only after the property reports ERROR_OK.
        /// </summary>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long lErrorCode = (long)SolriRixErrorCode.E_UNDEFINE;

            switch (identifier)
            {
                case SettingIdentifier.LinkFlag:
                    lErrorCode = LinkFlag.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.LinkLineWidth:
                    lErrorCode = LinkLineWidth.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.LinkLineStyle:
                    lErrorCode = LinkLineStyle.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.LinkLineColor:
                    lErrorCode = LinkLineColor.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }

            // A failed Set leaves the caller's mask exactly as it was passed in, so the mask keeps
            // describing the last accepted LinkFlag.
            if (lErrorCode == (long)SolriRixErrorCode.ERROR_OK)
            {
                // For LinkLineWidth, LinkLineStyle and LinkLineColor this call changes nothing;
                // only a successful LinkFlag change can add or remove the line bit.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return lErrorCode;
        }

        /// <summary>
        /// Same forwarding pattern for the two string settings; because neither is LinkFlag, the
        /// mask refresh after success leaves the mask unchanged.
        /// </summary>
        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long lErrorCode = (long)SolriRixErrorCode.E_UNDEFINE;

            switch (identifier)
            {
                case SettingIdentifier.LinkDashPattern:
                    lErrorCode = LinkDashPattern.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.LinkTextColor:
                    lErrorCode = LinkTextColor.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }

            if (lErrorCode == (long)SolriRixErrorCode.ERROR_OK)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return lErrorCode;
        }

        /// <summary>
        /// Validation only: the mask is received by value and nothing here stores a value or alters
        /// the mask, while conflictedFlag is filled by the property's own Check.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long lErrorCode = (long)SolriRixErrorCode.E_UNDEFINE;

            switch (identifier)
            {
                case SettingIdentifier.LinkFlag:
                    lErrorCode = LinkFlag.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.LinkLineWidth:
                    lErrorCode = LinkLineWidth.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.LinkLineStyle:
                    lErrorCode = LinkLineStyle.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.LinkLineColor:
                    lErrorCode = LinkLineColor.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }

            return lErrorCode;
        }

        /// <summary>
        /// String form of Check for the dash pattern and text color; any other identifier returns
        /// E_UNDEFINE and conflictedFlag is not touched.
        /// </summary>
        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long lErrorCode = (long)SolriRixErrorCode.E_UNDEFINE;

            switch (identifier)
            {
                case SettingIdentifier.LinkDashPattern:
                    lErrorCode = LinkDashPattern.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.LinkTextColor:
                    lErrorCode = LinkTextColor.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }

            return lErrorCode;
        }

        /// <summary>
        /// Writes each property back in the same order as Initialize; if a call throws, properties
        /// before it may already have written to PrintTicket while later ones are skipped, and the
        /// current lErrorCode is returned.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            long lErrorCode = (long)SolriRixErrorCode.E_UNDEFINE;
            
            try
            {
                PropertyUtil.GetThrow(LinkFlag.Update(ref PrintTicket), ref lErrorCode);
                PropertyUtil.GetThrow(LinkLineWidth.Update(ref PrintTicket), ref lErrorCode);
                PropertyUtil.GetThrow(LinkLineStyle.Update(ref PrintTicket), ref lErrorCode);
                PropertyUtil.GetThrow(LinkDashPattern.Update(ref PrintTicket), ref lErrorCode);
                PropertyUtil.GetThrow(LinkLineColor.Update(ref PrintTicket), ref lErrorCode);
                PropertyUtil.GetThrow(LinkTextColor.Update(ref PrintTicket), ref lErrorCode);
            }
            catch
            {
                return lErrorCode;
            }

            return (long)SolriRixErrorCode.ERROR_OK;
        }

        /// <summary>
        /// Affects only later Set and Check calls; values already accepted are not rechecked and
        /// the mask is not recomputed.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(Boolean isIgnore)
        {
            m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// Returns the property's default rather than its current value, with the same integer-only
        /// routing and E_UNDEFINE fallback as Get.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.LinkFlag:
                    iValue = LinkFlag.GetDefault();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkLineWidth:
                    iValue = LinkLineWidth.GetDefault();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkLineStyle:
                    iValue = LinkLineStyle.GetDefault();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkLineColor:
                    iValue = LinkLineColor.GetDefault();
                    return (long)SolriRixErrorCode.ERROR_OK;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }
        }

        /// <summary>
        /// String defaults follow the same routing as the string Get, and any other identifier
        /// returns E_UNDEFINE with strValue unchanged.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.LinkDashPattern:
                    strValue = LinkDashPattern.GetDefault();
                    return (long)SolriRixErrorCode.ERROR_OK;

                case SettingIdentifier.LinkTextColor:
                    strValue = LinkTextColor.GetDefault();
                    return (long)SolriRixErrorCode.ERROR_OK;

                default:
                    return (long)SolriRixErrorCode.E_UNDEFINE;
            }
        }

        /// <summary>
        /// Keeps the line bit in the mask tied to the current LinkFlag value; identifiers other
        /// than LinkFlag leave every bit untouched.
        /// </summary>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            if(identifier == SettingIdentifier.LinkFlag)
            {
                // Clearing first is what removes a stale bit: a mask that already has
                // CONFLICT_MANAGE_LINE_FLAG, after LinkFlag changes to any value other than
                // SolriRix_LINKFLAG_LINE, comes out with that bit cleared and all other bits kept.
                conflictManageFlag &= (~SolriRixDefineValue.CONFLICT_MANAGE_LINE_FLAG);
                // Reads the value the property now holds, so this must run after the property's
                // Initialize or a successful Set, not before.
                int iValue = LinkFlag.Get();
                // The bit is set only when the link flag equals SolriRix_LINKFLAG_LINE. For
                // example, a mask of 0 with the flag at that value gets CONFLICT_MANAGE_LINE_FLAG,
                // and every other bit stays as passed in.
                if (iValue == (int)SolriRix_LINKFLAG_Usage.SolriRix_LINKFLAG_LINE )
                {
                    conflictManageFlag |= SolriRixDefineValue.CONFLICT_MANAGE_LINE_FLAG;
                }
            }

        }
    }
}
