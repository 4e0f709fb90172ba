/*
 * Holds the two text settings of the document command feature and sends each request, by
 * SettingIdentifier, to the matching StringProperty. The caller runs Initialize with the print
 * ticket and capabilities first, then reads or changes values through Get, Set and Check, and
 * finally writes them back with Update. Results follow one convention: 0 on success, and
 * 0x80000000L when a step fails or the identifier or value type is not handled here. Both settings
 * are strings, so every Int32 overload simply returns the failure code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolriRix.PrintTicket
{
    class FeatureDocumentCommand : FeatureProperty
    {
        // 이 Feature에서 관리하는 모든 항목을  담고 있는 리스트
        private HashSet<SettingIdentifier> ManageSettingList;
        
        // 항목 리스트
        private StringProperty DocumentCommandApp;
        private StringProperty DocumentCommandParam;


        // NotRecommended 이슈 발생시 무시할 것인가? 
        private bool m_bIgonoreNotRecommendConflict;

        public FeatureDocumentCommand()
        {
            ManageSettingList = new HashSet<SettingIdentifier>();

            DocumentCommandApp  = new CDocumentCommandApp();
            DocumentCommandParam = new CDocumentCommandParam();

            // 이 Feature에서 계산해 주는 항목들
            ManageSettingList.Add(SettingIdentifier.DocumentCommandApp);
            ManageSettingList.Add(SettingIdentifier.DocumentCommandParam);
        }

        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            long result = 0x80000000L;
            // Stored before the properties are initialized and passed to every later Set and
            // Check, so it stays in force until SetIgonoreNotRecommendConflict changes it.
            m_bIgonoreNotRecommendConflict = bIgnore;

            try
            {
                // Properties initialize in declaration order; if a GetThrow call throws, the
                // remaining ones are skipped and whatever result then holds is returned instead of
                // 0.
                PropertyUtil.GetThrow(DocumentCommandApp.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(DocumentCommandParam.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
            }
            catch
            {
                return result;
            }

            // 속성 값 초기화 후, conflictManageFlag 갱신
            foreach ( SettingIdentifier identifier in ManageSettingList )
            {
                // The update method below has an empty body, so for this feature the conflict flag
                // comes back exactly as it went in.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return 0;
        }

        /// <summary>
        /// Answers true only for the two identifiers added in the constructor, so a caller can find
        /// which feature owns a setting before calling Get or Set on it.
        /// </summary>
        public override bool IsManageThisSetting( SettingIdentifier identifier)
        {
            if (ManageSettingList.Contains(identifier))
                return true;
            else
                return false;
        }
        public override long Get(SettingIdentifier identifier, ref		Int32 iValue)
        {
            return 0x80000000L;
        }

        public override long Get(SettingIdentifier identifier, ref		String strValue)
        {
            // Unknown identifiers fall out of the switch, and strValue keeps whatever the caller
            // passed in.
            switch (identifier)
            {
                case SettingIdentifier.DocumentCommandApp:
                    {
                        strValue = DocumentCommandApp.Get();
                        return 0;
                    }
                case SettingIdentifier.DocumentCommandParam:
                    {
                        strValue = DocumentCommandParam.Get();
                        return 0;
                    }
            }
            return 0x80000000L;
        }

        public override long Set(SettingIdentifier identifier, Int32 iValue,  ref long conflictManageFlag, CheckTarget checkTarget)
        {
            return 0x80000000L;
        }
        public override long Set(SettingIdentifier identifier, String strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long result = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.DocumentCommandApp:
                    {
                        // The flag goes to the property by value, so only the update step below,
                        // reached when result is 0, can change the caller's copy.
                        result = DocumentCommandApp.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                        break;
                    }
                case SettingIdentifier.DocumentCommandParam:
                    {
                        result = DocumentCommandParam.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                        break;
                    }
                default:
                    return 0x80000000L;
            }

            if (result == 0)
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);

            return result;
        }
        public override long Check(SettingIdentifier identifier, Int32 iValue,  CheckTarget checkTarget, long conflictManageFlag, ref		long conflictedFlag)
        {
            return 0x80000000L;
        }
        public override long Check(SettingIdentifier identifier, String strValue, CheckTarget checkTarget, long conflictManageFlag, ref		long conflictedFlag)
        {
            long result = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.DocumentCommandApp:
				{
					// Unlike Set, Check never updates conflictManageFlag; conflictedFlag is handed
					// to the property by ref so that it can report through it.
					result = DocumentCommandApp.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
					break;
				}
				case SettingIdentifier.DocumentCommandParam:
				{
					result = DocumentCommandParam.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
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
                // Both properties write back to the same ticket in turn, so a throw from the first
                // means the second is not written.
                PropertyUtil.GetThrow(DocumentCommandApp.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentCommandParam.Update(ref PrintTicket), ref result);
            }
            catch
            {
                return result;
            }

            return 0;
        }

        /// <summary>
        /// Takes effect on the next Set or Check; values already set are not checked again.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
		{
			m_bIgonoreNotRecommendConflict = isIgnore;
		}

        public override long	GetDefault( SettingIdentifier identifier, ref Int32 iValue)
        {
           return 0x80000000L;
        }
        public override long GetDefault( SettingIdentifier identifier, ref		String strValue)
        {
         switch (identifier)
            {
                // Gives each property's own default without changing the current value.
                case SettingIdentifier.DocumentCommandApp:
                    {
                        strValue = DocumentCommandApp.GetDefault();
                        return 0;
                    }
                case SettingIdentifier.DocumentCommandParam:
                    {
                        strValue = DocumentCommandParam.GetDefault();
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
        }           
    }
}
