namespace SolriRix.PrintTicket
{
    using System;
    using System.Xml.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Owns the margin, blank page removal, scale, color type and paper name settings. PaperName is
    /// string-valued and the rest are integers. UpdateConflictManageFlag is empty, so Initialize
    /// and Set both pass conflictManageFlag through unchanged.
    /// </summary>
    internal class FeaturePageInformation : FeatureProperty
    {
        /// <summary>
        /// Each identifier here needs a case in the integer or the string overloads that matches
        /// its type. Otherwise IsManageThisSetting claims it while the dispatch returns
        /// ERR_INTERNAL_ERROR.
        /// </summary>
        private HashSet<SettingIdentifier> ManageSettingList;

        private IntegerProperty Margin;

        private IntegerProperty RemoveBlankPage;

        private IntegerProperty Scale;

        private IntegerProperty ColorType;

        private StringProperty PaperName;

        /// <summary>
        /// Passed into every property Set and Check call. Written by Initialize and by
        /// SetIgonoreNotRecommendConflict.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        /// <summary>
        /// Default constructor
        /// set ManageSettingList, PropertyList
        /// </summary>
        public FeaturePageInformation()
        {
            ManageSettingList = new HashSet<SettingIdentifier>();

            Margin = new CMargin();
            RemoveBlankPage = new CRemoveBlankPage();
            Scale = new CScale();
            ColorType = new CColorType();
            PaperName = new CPaperName();

            ManageSettingList.Add(SettingIdentifier.Margin);
            ManageSettingList.Add(SettingIdentifier.RemoveBlankPage);
            ManageSettingList.Add(SettingIdentifier.Scale);
            ManageSettingList.Add(SettingIdentifier.ColorType);
            ManageSettingList.Add(SettingIdentifier.PaperName);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="PrintTicket">PrintTicket</param>
        /// <param name="PrintCapabilities">PrintCapabilities</param>
        /// <param name="bDefault">If it's true build default Print Ticket</param>
        /// <param name="bIgnore">If it's true ignore "not recommend" conflicts</param>
        /// <param name="conflictManageFlag">conflictManageFlag</param>
        /// <returns>error code</returns>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            // hr stays ERR_INTERNAL_ERROR unless PropertyUtil.GetThrow writes another code into it
            // before throwing. The catch returns that value.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            m_bIgonoreNotRecommendConflict = bIgnore;

            // Properties load in the order listed, and the first failure skips the rest.
            try
            {
                // initialize
                PropertyUtil.GetThrow(Margin.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(RemoveBlankPage.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(Scale.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(ColorType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(PaperName.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);

            }
            catch
            {
                // error
                return hr;
            }

            // update conflictManageFlag
            foreach (SettingIdentifier identifier in ManageSettingList)
            {
                // The method body is empty, so this loop leaves conflictManageFlag as passed. Any
                // bits these settings come to own must be cleared and set in
                // UpdateConflictManageFlag so that both this loop and Set pick them up.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// CheckIsManageThisSetting
        /// check this child cust setting can manage identifier
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <returns>true - this child can manage identifier, false - cannot</returns>
        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {

            // use HashSet
            return ManageSettingList.Contains(identifier);
        }

        /// <summary>
        /// Get specific identifier status.
        /// If identifier cannot be retrun iValue, return returns ERR_INTERNAL_ERROR
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">get status</param>
        /// <returns>error code</returns>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {

            // PaperName is not served here. Asking for it returns ERR_INTERNAL_ERROR and leaves
            // iValue unchanged.
            switch (identifier)
            {
                case SettingIdentifier.Margin:
                    iValue = Margin.Get();
                    break;
                case SettingIdentifier.RemoveBlankPage:
                    iValue = RemoveBlankPage.Get();
                    break;
                case SettingIdentifier.Scale:
                    iValue = Scale.Get();
                    break;
                case SettingIdentifier.ColorType:
                    iValue = ColorType.Get();
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }
            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// Get specific identifier status.
        /// If identifier cannot be retrun iValue, return returns ERR_INTERNAL_ERROR
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">get status refernece object, child must set string object and function returns</param>
        /// <returns>error code</returns>
        public override long Get(SettingIdentifier identifier, ref String strValue)
        {

            // Only PaperName is string-valued in this feature.
            switch (identifier)
            {
                case SettingIdentifier.PaperName:
                    strValue = PaperName.Get();
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }
            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// Set(setter)
        /// set new property
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">new property</param>
        /// <param name="conflictManageFlag">conflictFlag(common value)</param>
        /// <param name="checkTarget">checktarget(common value)</param>
        /// <returns>error code</returns>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // Only the four integer settings are accepted. PaperName has to go through the string
            // overload.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            switch (identifier)
            {
                case SettingIdentifier.Margin:
                    hr = Margin.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.RemoveBlankPage:
                    hr = RemoveBlankPage.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.Scale:
                    hr = Scale.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.ColorType:
                    hr = ColorType.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }

            // on success, update conflictManageFlag
            if (hr == (long)TORNERIA_API.ERR_NONE)
            {
                // This call has no effect on the flag while UpdateConflictManageFlag is empty.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return hr;
        }

        /// <summary>
        /// Set(setter)
        /// set new property
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">new property</param>
        /// <param name="conflictManageFlag">conflictFlag(common value)</param>
        /// <param name="checkTarget">checktarget(common value)</param>
        /// <returns>error code</returns>
        public override long Set(SettingIdentifier identifier, String strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            switch (identifier)
            {
                case SettingIdentifier.PaperName:
                    hr = PaperName.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }

            // on success, update conflictManageFlag
            if (hr == (long)TORNERIA_API.ERR_NONE)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return hr;
        }

        /// <summary>
        /// Check will try to check(dummy set) by parameters
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">new property</param>
        /// <param name="checkTarget">checkTarget</param>
        /// <param name="conflictManageFlag">conflict manage flag</param>
        /// <param name="conflictedFlag">conflict notify flag</param>
        /// <returns>error code</returns>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // The property receives conflictManageFlag by value and reports conflicts through
            // conflictedFlag. This method never refreshes conflictManageFlag.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            switch (identifier)
            {
                case SettingIdentifier.Margin:
                    hr = Margin.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.RemoveBlankPage:
                    hr = RemoveBlankPage.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.Scale:
                    hr = Scale.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.ColorType:
                    hr = ColorType.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }


            return hr;
        }

        /// <summary>
        /// Check(setter)
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">new property</param>
        /// <param name="checkTarget">checkTarget</param>
        /// <param name="conflictManageFlag">conflict manage flag</param>
        /// <param name="conflictedFlag">conflict notify flag</param>
        /// <returns>error code</returns>
        public override long Check(SettingIdentifier identifier, String strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // Only PaperName is handled. Any other identifier fails, and conflictedFlag is left
            // untouched.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            switch (identifier)
            {
                case SettingIdentifier.PaperName:
                    {
                        hr = PaperName.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    }
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }

            return hr;
        }

        /// <summary>
        /// Update PrintTicket values which modified in cust setting class
        /// </summary>
        /// <param name="PrintTicket">PrintTicket(inout)</param>
        /// <returns>error code</returns>
        public override long Update(ref XElement PrintTicket)
        {
            // Writes each property into PrintTicket in the listed order, and the first failure
            // returns at once. Properties already written are not rolled back here.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            try
            {
                PropertyUtil.GetThrow(Margin.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(RemoveBlankPage.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(Scale.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(ColorType.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(PaperName.Update(ref PrintTicket), ref hr);
            }
            catch
            {
                return hr;
            }

            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// This method is called when you set "not recommend" settings, 
        /// derived class should check if it needs or not
        /// </summary>
        /// <param name="isIgnore">bool</param>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            // Affects only later Set and Check calls; current values are not re-validated.
            m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// Get specific identifier default value
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">get value</param>
        /// <returns>error code</returns>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {

            // PaperName is served by the string overload instead.
            switch (identifier)
            {
                case SettingIdentifier.Margin:
                    iValue = Margin.GetDefault();
                    break;
                case SettingIdentifier.RemoveBlankPage:
                    iValue = RemoveBlankPage.GetDefault();
                    break;
                case SettingIdentifier.Scale:
                    iValue = Scale.GetDefault();
                    break;
                case SettingIdentifier.ColorType:
                    iValue = ColorType.GetDefault();
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }
            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// Get specific identifier default value
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">get value</param>
        /// <returns>error code</returns>
        public override long GetDefault(SettingIdentifier identifier, ref String strValue)
        {

            switch (identifier)
            {
                case SettingIdentifier.PaperName:
                    strValue = PaperName.GetDefault();
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }
            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// Update conflictManageFlag in this function
        /// </summary>
        /// <param name="identifier">changed identifier</param>
        /// <param name="conflictManageFlag">conflictManageFlag</param>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
        }
    }
}
