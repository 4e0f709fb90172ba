/*
 * Manages two reserved print-ticket settings, an integer and a string, by holding a
 * CReservedNumber and a CReservedString and forwarding calls to them. Initialize loads both from
 * the PrintTicket and PrintCapabilities XML, and Update writes both back into the ticket. The
 * typed Get, Set, Check and GetDefault overloads pick the property by matching both identifier and
 * value type. The ignore flag captured by Initialize or SetIgonoreNotRecommendConflict is shared
 * by every Set and Check, so it should be set before those calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Holds the two reserved document settings, a number and a text field, and routes each call by
    /// SettingIdentifier to the matching property. Every status-returning method gives 0 on success
    /// and 0x80000000 when the identifier is not one this class handles or a step fails.
    /// </summary>
    internal class FeatureDocumentReserved : FeatureProperty
    {
        /// <summary>
        /// Filled only in the constructor with the two reserved identifiers; IsManageThisSetting
        /// and the conflict-flag loop in Initialize both read it.
        /// </summary>
        private HashSet<SettingIdentifier> ManageSettingList;
        private IntegerProperty ReservedNumber;
        private StringProperty ReservedString;
        /// <summary>
        /// Stays false until Initialize or SetIgonoreNotRecommendConflict runs, and is passed
        /// unchanged into each property's Set and Check.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;
        public FeatureDocumentReserved()
        {
            this.ManageSettingList = new HashSet<SettingIdentifier>();
            this.ReservedNumber = new CReservedNumber();
            this.ReservedString = new CReservedString();
            this.ManageSettingList.Add(SettingIdentifier.ReservedNumber);
            this.ManageSettingList.Add(SettingIdentifier.ReservedString);
        }
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            // Starts as the failure code, so an exception leaves 0x80000000 unless GetThrow has
            // written another value through its ref parameter first.
            long result = 0x80000000L;
            this.m_bIgonoreNotRecommendConflict = bIgnore;
            try
            {
                // The number is initialized before the string; if the first step throws, the
                // second is never attempted.
                PropertyUtil.GetThrow(this.ReservedNumber.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.ReservedString.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
            }
            catch
            {
                // Returning here skips the conflict-flag loop, so a failed initialization leaves
                // conflictManageFlag as the caller passed it.
                return result;
            }
            // Runs once per managed identifier, which is two passes for the two reserved settings.
            foreach (SettingIdentifier current in this.ManageSettingList)
            {
                this.UpdateConflictManageFlag(current, ref conflictManageFlag);
            }
            return 0L;
        }
        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {
            return this.ManageSettingList.Contains(identifier);
        }
        /// <summary>
        /// An identifier with the wrong value type fails too; for example, asking for
        /// ReservedString through this int overload returns 0x80000000 and leaves iValue untouched.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            if (identifier == SettingIdentifier.ReservedNumber)
            {
                iValue = this.ReservedNumber.Get();
                return 0L;
            }
            return 0x80000000L;
        }
        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            if (identifier == SettingIdentifier.ReservedString)
            {
                strValue = this.ReservedString.Get();
                return 0L;
            }
            return 0x80000000L;
        }
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long result = 0x80000000L;
            if (identifier == SettingIdentifier.ReservedNumber)
            {
                // The flag is passed by value here, so the property can read it but cannot change
                // the caller's copy.
                result = this.ReservedNumber.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
            }
            else
            {
                return 0x80000000L;
            }
            // The caller's conflictManageFlag is touched only after a successful set; any nonzero
            // result from the property is returned as it is.
            if (result == 0L)
            {
                this.UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            return result;
        }
        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long result = 0x80000000L;
            if (identifier == SettingIdentifier.ReservedString)
            {
                result = this.ReservedString.Set(strValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
            }
            else
            {
                return 0x80000000L;
            }
            if (result == 0L)
            {
                this.UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            return result;
        }
        /// <summary>
        /// Unlike Set, this only reports conflicts through conflictedFlag and never calls
        /// UpdateConflictManageFlag.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long result = 0x80000000L;
            if (identifier == SettingIdentifier.ReservedNumber)
            {
                result = this.ReservedNumber.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
            }
            else
            {
                result = 0x80000000L;
            }
            return result;
        }
        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long result = 0x80000000L;
            if (identifier == SettingIdentifier.ReservedString)
            {
                result = this.ReservedString.Check(strValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
            }
            else
            {
                result = 0x80000000L;
            }
            return result;
        }
        /// <summary>
        /// Number then string, with the same throw-and-return pattern as Initialize; the ticket
        /// element is passed by ref, so a property may replace it.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            long result = 0x80000000L;
            try
            {
                PropertyUtil.GetThrow(this.ReservedNumber.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.ReservedString.Update(ref PrintTicket), ref result);
            }
            catch
            {
                return result;
            }
            return 0L;
        }
        /// <summary>
        /// Later calls to Set and Check use the new value, while the properties themselves keep
        /// only what each call passes them.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            this.m_bIgonoreNotRecommendConflict = isIgnore;
        }
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            if (identifier == SettingIdentifier.ReservedNumber)
            {
                iValue = this.ReservedNumber.GetDefault();
                return 0L;
            }
            return 0x80000000L;
        }
        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            if (identifier == SettingIdentifier.ReservedString)
            {
                strValue = this.ReservedString.GetDefault();
                return 0L;
            }
            return 0x80000000L;
        }
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
        }
    }
}
