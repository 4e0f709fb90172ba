/*
 * Manages the document standard feature: the standard type, how non-compliance is handled and the
 * output intent color profile, all integers, plus the profile path as a string. Calls are routed
 * by SettingIdentifier and value type to the property objects, returning 0 for success and
 * 0x80000000L for a failed step or an identifier the overload does not handle. The standard type
 * drives two derived results: after Initialize or a successful Set it rewrites the standard-type
 * bits of conflictManageFlag, and it picks the default color profile. Initialize comes first, and
 * Update writes the values back into the print ticket last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolriRix.PrintTicket
{
    class FeatureDocumentStandard : FeatureProperty
    {
        // 이 Feature에서 관리하는 모든 항목을  담고 있는 리스트
        private HashSet<SettingIdentifier> ManageSettingList;
        
        // 항목 리스트
        private IntegerProperty StandardType;
        private IntegerProperty NotComplientHandling;
        private IntegerProperty OutputIntentColorProfile;
		/// <summary>
		/// The only string setting here, so only the String overloads serve it.
		/// </summary>
		private StringProperty OutputIntentProfilePath;


        // NotRecommended 이슈 발생시 무시할 것인가? 
        private bool m_bIgonoreNotRecommendConflict;

        public FeatureDocumentStandard()
        {
            ManageSettingList = new HashSet<SettingIdentifier>();

            StandardType = new CStandardType();
            NotComplientHandling = new CNotComplientHandling();
            OutputIntentColorProfile = new CColorProfile();
            OutputIntentProfilePath = new CProfilePath();

            // 이 Feature에서 계산해 주는 항목들
            ManageSettingList.Add(SettingIdentifier.StandardType);
            ManageSettingList.Add(SettingIdentifier.NotComplientHandling);
            ManageSettingList.Add(SettingIdentifier.OutputIntentColorProfile);
			ManageSettingList.Add(SettingIdentifier.OutputIntentProfilePath);
        }

        /// <summary>
        /// conflictManageFlag is passed by ref so the refresh below can change the caller's value
        /// directly.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            long result = 0x80000000L;
            // Kept for every later Set and Check on the four properties until
            // SetIgonoreNotRecommendConflict replaces it.
            m_bIgonoreNotRecommendConflict = bIgnore;

            try
            {
                // StandardType is initialized before the others; a throw at any step skips the
                // remaining properties and the flag refresh, and returns the current result.
                PropertyUtil.GetThrow(StandardType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(NotComplientHandling.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(OutputIntentColorProfile.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(OutputIntentProfilePath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
            }
            catch
            {
                return result;
            }

            // 속성 값 초기화 후, conflictManageFlag 갱신
            foreach ( SettingIdentifier identifier in ManageSettingList )
            {
                // Only the StandardType pass changes the flag, so after a successful Initialize
                // exactly one of the seven standard bits is set, or none if the loaded value
                // matches no case below.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }


            return 0;
        }

        /// <summary>
        /// Answers true for the four identifiers registered in the constructor.
        /// </summary>
        public override bool IsManageThisSetting( SettingIdentifier identifier)
        {
            if (ManageSettingList.Contains(identifier))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Serves the three integer settings; the path is not returned here, even though this
        /// feature manages it.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref		Int32 iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.StandardType:
                    {
                        iValue = StandardType.Get();
                        return 0;
                    }
                case SettingIdentifier.NotComplientHandling:
                    {
                        iValue = NotComplientHandling.Get();
                        return 0;
                    }
                case SettingIdentifier.OutputIntentColorProfile:
                    {
                        iValue = OutputIntentColorProfile.Get();
                        return 0;
                    }
            }
            // Reached for OutputIntentProfilePath and for any unknown identifier; iValue is left
            // as passed.
            return 0x80000000L;
        }

        public override long Get(SettingIdentifier identifier, ref		String strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.OutputIntentProfilePath:
                    {
                        strValue = OutputIntentProfilePath.Get();
                        return 0;
                    }
            }
            return 0x80000000L;
        }

        public override long Set(SettingIdentifier identifier, Int32 iValue,  ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long result = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.StandardType:
                    {
                        // Property codes pass through unchanged; the refresh below runs only on 0,
                        // so a rejected standard type keeps its old bit in conflictManageFlag.
                        result = StandardType.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                        break;
                    }
                case SettingIdentifier.NotComplientHandling:
                    {
                        result = NotComplientHandling.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                        break;
                    }
                case SettingIdentifier.OutputIntentColorProfile:
                    {
                        // Setting the color profile changes no flag bit; the refresh after success
                        // ignores this identifier.
                        result = OutputIntentColorProfile.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                        break;
                    }
                default:
                    return 0x80000000L;
            }

            if (result == 0)
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);

            return result;
        }
        /// <summary>
        /// The path change is applied through the property; because the flag refresh reacts only to
        /// StandardType, a successful call leaves conflictManageFlag unchanged.
        /// </summary>
        public override long Set(SettingIdentifier identifier, String strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long result = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.OutputIntentProfilePath:
                    {
                        result = OutputIntentProfilePath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                        break;
                    }
                default:
                    // Integer identifiers land here too, since this overload handles only the
                    // path.
                    return 0x80000000L;
            }

            if (result == 0)
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);

            return result;
        }
        public override long Check(SettingIdentifier identifier, Int32 iValue,  CheckTarget checkTarget, long conflictManageFlag, ref		long conflictedFlag)
        {
            long result = 0x80000000L;
            
            switch (identifier)
            {
                case SettingIdentifier.StandardType:
                    {
                        // Check passes conflictManageFlag by value and conflictedFlag by ref; the
                        // feature never refreshes its own flag bits here, even on success.
                        result = StandardType.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                        break;
                    }
                case SettingIdentifier.NotComplientHandling:
                    {
                        result = NotComplientHandling.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                        break;
                    }
                case SettingIdentifier.OutputIntentColorProfile:
                    {
                        result = OutputIntentColorProfile.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                        break;
                    }
                default:
                    return 0x80000000L;
            }

            return result;
        }
        public override long Check(SettingIdentifier identifier, String strValue, CheckTarget checkTarget, long conflictManageFlag, ref		long conflictedFlag)
        {
            long result = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.OutputIntentProfilePath:
                    {
                        result = OutputIntentProfilePath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                        break;
                    }
                default:
                    return 0x80000000L;
            }

            return result;
        }
        
        public override long Update(ref XElement PrintTicket)
        {
			long result = 0x80000000L;

            try
            {
                // Written back in the same order as Initialize; if a step throws, the properties
                // after it are not written into the ticket.
                PropertyUtil.GetThrow(StandardType.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(NotComplientHandling.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(OutputIntentColorProfile.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(OutputIntentProfilePath.Update(ref PrintTicket), ref result);
            }
            catch
            {
                return result;
            }

            return 0;
        }

        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
		{
			m_bIgonoreNotRecommendConflict = isIgnore;
		}

        /// <summary>
        /// Unlike Get, this overload computes one of its answers instead of reading it from a
        /// property.
        /// </summary>
        public override long	GetDefault( SettingIdentifier identifier, ref Int32 iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.StandardType:
                    {
                        // Both defaults come straight from the properties, unaffected by other
                        // settings.
                        iValue = StandardType.GetDefault();
                        return 0;
                    }
                case SettingIdentifier.NotComplientHandling:
                    {
                        iValue = NotComplientHandling.GetDefault();
                        return 0;
                    }
                case SettingIdentifier.OutputIntentColorProfile:
                    {
                        // This default comes from the current standard type rather than from the
                        // property, so asking before StandardType is set yields the default for
                        // the old standard. A value whose integer is at most that of PDFA_3 gives
                        // Others, and any larger one gives User_Profile; for example, with
                        // StandardType at PDFA_3 the comparison holds and Others is returned.
                        if (StandardType.Get() <= (int)StandardTypeValue.PDFA_3)
                        {
                            iValue = (int)OutputIntentColorProfileValue.Others;
                        }
                        else
                        {
                            iValue = (int)OutputIntentColorProfileValue.User_Profile;
                        }

                        return 0;
                    }
            }
            return 0x80000000L;
        }

        public override long GetDefault( SettingIdentifier identifier, ref		String strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.OutputIntentProfilePath:
                    {
                        // The path default comes from the property alone, independent of the
                        // selected standard.
                        strValue = OutputIntentProfilePath.GetDefault();
                        return 0;
                    }
            }
            return 0x80000000L;
        }

        /// <summary>
        /// ConflictMaingFlag update function
        /// 각 식별자로 부터 conflictManageFlag의 정보를 update 한다.
        /// </summary>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            // Only StandardType affects the flag; every standard bit is cleared before one is set,
            // so a bit left from an earlier standard cannot stay beside the new one.
            if (identifier == SettingIdentifier.StandardType)
            {
                // Clear all bits about standardtype
                conflictManageFlag &= (~ConflictManageFlag.StandardTypePDFA_1);
                conflictManageFlag &= (~ConflictManageFlag.StandardTypePDFA_2);
                conflictManageFlag &= (~ConflictManageFlag.StandardTypePDFA_3);
                conflictManageFlag &= (~ConflictManageFlag.StandardTypePDFE_1);
                conflictManageFlag &= (~ConflictManageFlag.StandardTypePDFX_1a);
                conflictManageFlag &= (~ConflictManageFlag.StandardTypePDFX_3);
                conflictManageFlag &= (~ConflictManageFlag.StandardTypePDFX_4);

                // Set bit again according to current StandardTypeValue
                switch(StandardType.Get())
                {
                    // Each case sets one bit, so at most one of the seven is set afterward, and a
                    // value matching no case leaves all seven cleared. For example, moving from
                    // PDFA_1 to PDFX_3 clears the PDFA_1 bit above and sets only the PDFX_3 bit
                    // here.
                    case (int)StandardTypeValue.PDFA_1:
                        conflictManageFlag |= ConflictManageFlag.StandardTypePDFA_1;
                        break;
                    case (int)StandardTypeValue.PDFA_2:
                        conflictManageFlag |= ConflictManageFlag.StandardTypePDFA_2;
                        break;
                    case (int)StandardTypeValue.PDFA_3:
                        conflictManageFlag |= ConflictManageFlag.StandardTypePDFA_3;
                        break;
                    case (int)StandardTypeValue.PDFE_1:
                        conflictManageFlag |= ConflictManageFlag.StandardTypePDFE_1;
                        break;
                    case (int)StandardTypeValue.PDFX_1a:
                        conflictManageFlag |= ConflictManageFlag.StandardTypePDFX_1a;
                        break;
                    case (int)StandardTypeValue.PDFX_3:
                        conflictManageFlag |= ConflictManageFlag.StandardTypePDFX_3;
                        break;
                    case (int)StandardTypeValue.PDFX_4:
                        conflictManageFlag |= ConflictManageFlag.StandardTypePDFX_4;
                        break;
                }
            }


        }           
    }
}
