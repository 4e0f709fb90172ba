/*
 * Holds a print ticket's font embedding settings: four integer settings and one string setting,
 * the embedded font list. Each call is sent by SettingIdentifier to the matching property, with
 * the integer identifiers served by the int overloads and EmbeddedFontList only by the string
 * overloads. Initialize must run first to load values from the PrintTicket and PrintCapabilities
 * XML and derive conflict bits. While embedding is Off, integer Set and Check for the other
 * settings use CheckTarget.Base instead of the caller's target. The embed type, JIS glyph and
 * backslash settings share one group of conflict bits, and that group is rebuilt whole after any
 * of them changes.
 */
namespace SolriRix.PrintTicket
{
    using System;
    using System.Xml.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Sends font embedding settings to their property objects and keeps their shared conflict bits
    /// current.
    /// </summary>
    internal class FeaturePageFont : FeatureProperty
    {
        /// <summary>
        /// Holds all five identifiers, including EmbeddedFontList, so IsManageThisSetting claims it
        /// even though the int overloads reject it with ERR_INTERNAL_ERROR.
        /// </summary>
        private HashSet<SettingIdentifier> ManageSettingList;

        private IntegerProperty EmbedFontsType;

        private IntegerProperty OptimizeRegion;

        /// <summary>
        /// The only string-valued property in this feature. It is reached only through the string
        /// Get, Set, Check and GetDefault overloads.
        /// </summary>
        private StringProperty EmbeddedFontList;

        private IntegerProperty EmbedDifferentJISGlyph;

        private IntegerProperty EmbedBackslash;

        /// <summary>
        /// Whether "not recommend" conflicts are ignored. It is set by Initialize or
        /// SetIgonoreNotRecommendConflict and forwarded to every property Set and Check.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        /// <summary>
        /// Default constructor
        /// set ManageSettingList, PropertyList
        /// </summary>
        public FeaturePageFont()
        {
            ManageSettingList = new HashSet<SettingIdentifier>();

            EmbedFontsType = new CEmbedFontsType();
            OptimizeRegion = new COptimizeRegion();
            EmbeddedFontList = new CEmbeddedFontList();
            EmbedDifferentJISGlyph = new CEmbedDifferentJISGlyph();
            EmbedBackslash = new CEmbedBackslash();

            ManageSettingList.Add(SettingIdentifier.EmbedFontsType);
            ManageSettingList.Add(SettingIdentifier.OptimizeRegion);
            ManageSettingList.Add(SettingIdentifier.EmbeddedFontList);
            ManageSettingList.Add(SettingIdentifier.EmbedDifferentJISGlyph);
            ManageSettingList.Add(SettingIdentifier.EmbedBackslash);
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
            // Returned by the catch if a GetThrow call throws, so it holds ERR_INTERNAL_ERROR
            // unless GetThrow changed it.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            m_bIgonoreNotRecommendConflict = bIgnore;

            // Loads the five properties in order. A throw stops the remaining loads and skips the
            // flag rebuild below, leaving conflictManageFlag as passed.
            try
            {
                // initialize
                PropertyUtil.GetThrow(EmbedFontsType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(OptimizeRegion.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(EmbeddedFontList.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(EmbedDifferentJISGlyph.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(EmbedBackslash.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
            }
            catch
            {
                // error
                return hr;
            }

            // update conflictManageFlag
            foreach (SettingIdentifier identifier in ManageSettingList)
            {
                // EmbedFontsType, EmbedDifferentJISGlyph and EmbedBackslash each rebuild the same
                // bit group from the full current state, so running it three times gives the same
                // result as once. OptimizeRegion and EmbeddedFontList change nothing.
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

            // EmbeddedFontList has no case here because it is a string. Asking for it returns
            // ERR_INTERNAL_ERROR with iValue untouched.
            switch (identifier)
            {
                case SettingIdentifier.EmbedFontsType:
                    iValue = EmbedFontsType.Get();
                    break;
                case SettingIdentifier.OptimizeRegion:
                    iValue = OptimizeRegion.Get();
                    break;
                case SettingIdentifier.EmbedDifferentJISGlyph:
                    iValue = EmbedDifferentJISGlyph.Get();
                    break;
                case SettingIdentifier.EmbedBackslash:
                    iValue = EmbedBackslash.Get();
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

            // Only EmbeddedFontList is served. Every integer identifier is rejected with strValue
            // left as it was.
            switch (identifier)
            {
                case SettingIdentifier.EmbeddedFontList:
                    strValue = EmbeddedFontList.Get();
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
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            // While the stored embed type is Off, the other integer settings are validated against
            // CheckTarget.Base instead of the caller's target, but a change to EmbedFontsType
            // itself keeps the given target. The test reads the value stored before this call, so
            // embedding has to be switched on in an earlier Set for a later setting to use the
            // caller's target.
            if (EmbedFontsType.Get() == (int)CEmbedFontsType.Value.Off && identifier != SettingIdentifier.EmbedFontsType)
            {
                checkTarget = CheckTarget.Base;
            }

            switch (identifier)
            {
                case SettingIdentifier.EmbedFontsType:
                    // The flag reaches the property by value. Only UpdateConflictManageFlag below
                    // changes the caller's copy.
                    hr = EmbedFontsType.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.OptimizeRegion:
                    hr = OptimizeRegion.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.EmbedDifferentJISGlyph:
                    hr = EmbedDifferentJISGlyph.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.EmbedBackslash:
                    hr = EmbedBackslash.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }

            // on success, update conflictManageFlag
            if (hr == (long)TORNERIA_API.ERR_NONE)
            {
                // A successful change to EmbedFontsType, EmbedDifferentJISGlyph or EmbedBackslash
                // rebuilds all four font bits. An OptimizeRegion change leaves them as they were.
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
                case SettingIdentifier.EmbeddedFontList:
                    // The string value is validated against the caller's checkTarget as given.
                    hr = EmbeddedFontList.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }

            // on success, update conflictManageFlag
            if (hr == (long)TORNERIA_API.ERR_NONE)
            {
                // EmbeddedFontList owns no conflict bits, so this call falls to the default branch
                // and leaves conflictManageFlag unchanged.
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
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            // Uses the same Off rule as the integer Set, so a check validates against the same
            // target that Set would use for the same stored state.
            if (EmbedFontsType.Get() == (int)CEmbedFontsType.Value.Off && identifier != SettingIdentifier.EmbedFontsType)
            {
                checkTarget = CheckTarget.Base;
            }

            switch (identifier)
            {
                case SettingIdentifier.EmbedFontsType:
                    hr = EmbedFontsType.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.OptimizeRegion:
                    hr = OptimizeRegion.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.EmbedDifferentJISGlyph:
                    hr = EmbedDifferentJISGlyph.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.EmbedBackslash:
                    hr = EmbedBackslash.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }
            // The shared flag was passed by value and is not updated. Conflicts reach the caller
            // only through conflictedFlag and the returned code.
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
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            switch (identifier)
            {
                case SettingIdentifier.EmbeddedFontList:
                    // Only the embedded font list is checkable here. The caller's checkTarget is
                    // forwarded as given.
                    hr = EmbeddedFontList.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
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
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            // The five properties write into the same ticket element in order. A failure stops the
            // later writes and returns hr, so the ticket may carry only part of the settings.
            try
            {
                PropertyUtil.GetThrow(EmbedFontsType.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(OptimizeRegion.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(EmbeddedFontList.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(EmbedDifferentJISGlyph.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(EmbedBackslash.Update(ref PrintTicket), ref hr);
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
            // Affects only later Set and Check calls. Stored values are not re-validated.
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

            // Returns each integer property's default rather than its current value.
            // EmbeddedFontList is left to the string overload.
            switch (identifier)
            {
                case SettingIdentifier.EmbedFontsType:
                    iValue = EmbedFontsType.GetDefault();
                    break;
                case SettingIdentifier.OptimizeRegion:
                    iValue = OptimizeRegion.GetDefault();
                    break;
                case SettingIdentifier.EmbedDifferentJISGlyph:
                    iValue = EmbedDifferentJISGlyph.GetDefault();
                    break;
                case SettingIdentifier.EmbedBackslash:
                    iValue = EmbedBackslash.GetDefault();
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
                case SettingIdentifier.EmbeddedFontList:
                    // Returns the font list's default value. Every other identifier is rejected.
                    strValue = EmbeddedFontList.GetDefault();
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
            // The three identifiers share one rebuild. All four font bits are cleared first, so
            // stale state left by an earlier embed type cannot survive.
            switch (identifier)
            {
                case SettingIdentifier.EmbedFontsType:
                case SettingIdentifier.EmbedDifferentJISGlyph:
                case SettingIdentifier.EmbedBackslash:
                    // flush flags
                    conflictManageFlag = conflictManageFlag & (~TORNERIAConflict.BIT_FLAG_EMBEDFONT_REGIONOPTIMIZATION);
                    conflictManageFlag = conflictManageFlag & (~TORNERIAConflict.BIT_FLAG_EMBEDFONT_CUSTOM);
                    conflictManageFlag = conflictManageFlag & (~TORNERIAConflict.BIT_FLAG_FONT_EMBEDDIFFERENTJISGLYPH_OFF);
                    conflictManageFlag = conflictManageFlag & (~TORNERIAConflict.BIT_FLAG_FONT_EMBEDBACKSLASH_OFF);


                    // Example: with AllSystemFonts the custom bit is set, and if
                    // EmbedDifferentJISGlyph is NonSubset the JIS bit is added as well. With any
                    // other type, Off included, the early return leaves all four bits cleared, so
                    // the JIS and backslash values count for nothing.
                    switch (EmbedFontsType.Get())
                    {
                        case (int)CEmbedFontsType.Value.FontsListForSystemFonts:
                            conflictManageFlag |= TORNERIAConflict.BIT_FLAG_EMBEDFONT_REGIONOPTIMIZATION;
                            break;
                        case (int)CEmbedFontsType.Value.AllSystemFonts:
                            conflictManageFlag |= TORNERIAConflict.BIT_FLAG_EMBEDFONT_CUSTOM;
                            break;
                        default:
                            return;
                    }



                    // Reached only when one of the two embed types above set its bit. A NonSubset
                    // value adds the JIS glyph bit.
                    if (EmbedDifferentJISGlyph.Get() == (int)CEmbedDifferentJISGlyph.Value.NonSubset)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_FONT_EMBEDDIFFERENTJISGLYPH_OFF;
                    }

                    // Compared against EmbedBackslashParamDef.Disable rather than a nested Value
                    // enum. A Disable value adds the backslash bit.
                    if (EmbedBackslash.Get() == EmbedBackslashParamDef.Disable)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_FONT_EMBEDBACKSLASH_OFF;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
