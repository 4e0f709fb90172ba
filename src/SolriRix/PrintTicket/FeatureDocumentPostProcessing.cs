/*
 * Holds the post-processing settings: the integer Preview and WebOptimization values and the
 * InvokeAppPath text value. Each request is dispatched by identifier to the matching property
 * object. Initialize loads all three from the print ticket and capabilities and only then derives
 * this feature's bits in the shared conflict mask. A successful Set refreshes the bit for the
 * changed setting, Check validates a value without storing it, and Update writes all three back in
 * order.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace SolriRix.PrintTicket
{
    class FeatureDocumentPostProcessing : FeatureProperty
    {
        // this feature manages,
        private HashSet<SettingIdentifier> ManageSettingList;

        /// <summary>
        /// Preview and WebOptimization use the int overloads and InvokeAppPath uses the string
        /// ones; an identifier asked for through the wrong overload returns the failure code.
        /// </summary>
        IntegerProperty Preview;
        IntegerProperty WebOptimization;
        StringProperty InvokeAppPath;

        /// <summary>
        /// Set by Initialize and SetIgonoreNotRecommendConflict and passed to every property Set
        /// and Check made after that.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        public FeatureDocumentPostProcessing()
        {
            this.ManageSettingList = new HashSet<SettingIdentifier>();
            Preview = new CPreview();
            WebOptimization = new CWebOptimization();
            InvokeAppPath = new CInvokeAppPath();

            ManageSettingList.Add(SettingIdentifier.Preview);
            ManageSettingList.Add(SettingIdentifier.WebOptimization);
            ManageSettingList.Add(SettingIdentifier.InvokeAppPath);
        }

        /// <summary>
        /// A property that throws stops the sequence with the failure code, and the conflict mask
        /// stays as the caller passed it.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            long hr = 0x80000000L;
            this.m_bIgonoreNotRecommendConflict = bIgnore;

            try
            {
                PropertyUtil.GetThrow(Preview.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(WebOptimization.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(InvokeAppPath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
            }

            catch
            {
                return hr;
            }

            // Preview and WebOptimization get their bits from the values just loaded;
            // InvokeAppPath has no branch in UpdateConflictManageFlag, so it leaves the mask
            // unchanged.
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

        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.Preview:
                    iValue = Preview.Get();
                    return 0x00000000;
                case SettingIdentifier.WebOptimization:
                    iValue = WebOptimization.Get();
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }
        }

        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            if (identifier == SettingIdentifier.InvokeAppPath)
            {
                strValue = InvokeAppPath.Get();
                return 0x00000000;
            }
            return 0x80000000L;
        }

        /// <summary>
        /// The property receives the mask by value; only a zero result refreshes the caller's mask
        /// for this one identifier.
        /// </summary>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long hr = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.Preview:
                    hr = Preview.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.WebOptimization:
                    hr = WebOptimization.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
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
        /// Even after a successful path change the mask is unchanged, because
        /// UpdateConflictManageFlag has no branch for InvokeAppPath.
        /// </summary>
        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long hr = 0x80000000L;

            if (identifier == SettingIdentifier.InvokeAppPath)
            {
                hr = InvokeAppPath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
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
        /// Validation only: neither the stored value nor the conflict mask changes, and any
        /// conflict detail comes back through conflictedFlag.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long hr = 0x80000000L;
            switch (identifier)
            {
                case SettingIdentifier.Preview:
                    hr = Preview.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.WebOptimization:
                    hr = WebOptimization.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                default:
                    return 0x80000000L;
            }
            return hr;
        }

        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long hr = 0x80000000L;
            if (identifier == SettingIdentifier.InvokeAppPath)
            {
                hr = InvokeAppPath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
            }
            else
            {
                return 0x80000000L;
            }

            return hr;
        }

        /// <summary>
        /// Writes happen in declaration order and stop at the first property that throws.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            long hr = 0x80000000L;

            try
            {
                PropertyUtil.GetThrow(Preview.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(WebOptimization.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(InvokeAppPath.Update(ref PrintTicket), ref hr);
            }
            catch
            {
                return hr;
            }

            return 0x00000000; // S_OK
        }

        /// <summary>
        /// Affects only Set and Check calls made after this one.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            this.m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// InvokeAppPath is served by the string overload below.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.Preview:
                    iValue = Preview.GetDefault();
                    return 0x00000000;
                case SettingIdentifier.WebOptimization:
                    iValue = WebOptimization.GetDefault();
                    return 0x00000000;
                default:
                    return 0x80000000L;
            }
        }

        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            if (identifier == SettingIdentifier.InvokeAppPath)
            {
                strValue = InvokeAppPath.GetDefault();
                return 0x00000000;
            }
            return 0x80000000L;
        }

        /// <summary>
        /// Each bit is cleared and then set again only when its setting equals 1, so a value of 0,
        /// or any other value, leaves the bit off. For example, WebOptimization 1 sets
        /// BIT_FLAG_WEBOPTIMIZATION_ON, and changing it to 0 removes it.
        /// </summary>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            if (identifier == SettingIdentifier.WebOptimization)
            {
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_WEBOPTIMIZATION_ON;

                int val = 0;
                val = WebOptimization.Get();

                if (val == 1)
                {
                    conflictManageFlag |= TORNERIAConflict.BIT_FLAG_WEBOPTIMIZATION_ON;
                }
            }
            else if (identifier == SettingIdentifier.Preview)
            {
                // Handled the same way as WebOptimization, but for its own bit, so each identifier
                // touches only the bit that belongs to it.
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_PREVIEW_ON;

                int val = 0;
                val = Preview.Get();

                if (val == 1)
                {
                    conflictManageFlag |= TORNERIAConflict.BIT_FLAG_PREVIEW_ON;
                }
            }
        }
    }
}
