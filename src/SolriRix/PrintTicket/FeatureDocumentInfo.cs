/*
 * Keeps five document-information settings of a print ticket, one integer (Target) and four
 * strings (Title, Author, Subject, Keywords), and dispatches get, set, check, default and update
 * requests by SettingIdentifier to the matching property object. Initialize has to run first. It
 * loads every property from the PrintTicket and PrintCapabilities XML and then fills the caller's
 * conflictManageFlag bits. After each successful Set those bits are recomputed for the changed
 * setting, and Update writes all five values back into a ticket. The
 * ignore-not-recommended-conflict switch, taken in Initialize or changed later, is passed to every
 * Set and Check call.
 */
using System.Collections.Generic;
using System.Xml.Linq;
namespace SolriRix.PrintTicket
{
    class FeatureDocumentInfo : FeatureProperty
    {
        /// <summary>
        /// Identifiers this feature answers for; IsManageThisSetting checks this set, and
        /// Initialize walks it to build the conflict flag bits, so a new property must be added
        /// here as well as to each switch below.
        /// </summary>
        private HashSet<SettingIdentifier> ManageSettingList;
        private StringProperty Title;
        private StringProperty Author;
        private StringProperty Subject;
        private StringProperty Keywords;
        private IntegerProperty Target;
        /// <summary>
        /// Captured in Initialize and replaceable via SetIgonoreNotRecommendConflict; forwarded
        /// unchanged to every property Set and Check.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        public FeatureDocumentInfo()
        {
            this.ManageSettingList = new HashSet<SettingIdentifier>();
            this.Title = new CTitle();
            this.Author = new CAuthor();
            this.Subject = new CSubject();
            this.Keywords = new CKeywords();
            this.Target = new CTarget();

            // Registers exactly one identifier per property object created above.
            this.ManageSettingList.Add(SettingIdentifier.Title);
            this.ManageSettingList.Add(SettingIdentifier.Author);
            this.ManageSettingList.Add(SettingIdentifier.Subject);
            this.ManageSettingList.Add(SettingIdentifier.Keywords);
            this.ManageSettingList.Add(SettingIdentifier.Target);
        }

        /// <summary>
        /// Returns 0 on success; lRet starts at the failure value and is passed by ref to each
        /// GetThrow call, so if any step throws, the catch returns whatever lRet then holds.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            long lRet = 0x80000000L;
            m_bIgonoreNotRecommendConflict = bIgnore;

            try
            {
                // Properties load in a fixed order; a throw here skips the later properties and
                // the conflict flag pass below, leaving conflictManageFlag untouched.
                PropertyUtil.GetThrow(this.Title.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lRet);
                PropertyUtil.GetThrow(this.Author.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lRet);
                PropertyUtil.GetThrow(this.Subject.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lRet);
                PropertyUtil.GetThrow(this.Keywords.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lRet);
                PropertyUtil.GetThrow(this.Target.Initialize(PrintTicket, PrintCapabilities, bDefault), ref lRet);
            }
            catch
            {
                return lRet;
            }

            // Only Title and Target change any bits in UpdateConflictManageFlag; the other three
            // identifiers fall through its default case.
            foreach (SettingIdentifier identifier in this.ManageSettingList)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return 0;
        }

        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {
            return this.ManageSettingList.Contains(identifier);
        }

        /// <summary>
        /// Only Target has an integer value; for any other identifier iValue is left as passed and
        /// the failure value is returned.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            if (identifier == SettingIdentifier.Target)
            {
                iValue = this.Target.Get();
            }
            else
            {
                return 0x80000000L;
            }

            return 0;
        }

        /// <summary>
        /// Target is not reachable here, as it is integer-valued; unsupported identifiers leave
        /// strValue unchanged.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.Title:
                    strValue = this.Title.Get();
                    break;

                case SettingIdentifier.Author:
                    strValue = this.Author.Get();
                    break;

                case SettingIdentifier.Subject:
                    strValue = this.Subject.Get();
                    break;

                case SettingIdentifier.Keywords:
                    strValue = this.Keywords.Get();
                    break;

                default:
                    return 0x80000000L;
            }

            return 0;
        }

        /// <summary>
        /// The property's Set receives conflictManageFlag by value, so the flag is changed only by
        /// the refresh below, and only when the property reports 0.
        /// </summary>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long lRet = 0x80000000L;

            if (identifier == SettingIdentifier.Target)
            {
                lRet = this.Target.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
            }
            else
            {
                return 0x80000000L;
            }

            // Keeps the flag bits in step with the new Target value; a failed Set leaves the
            // previous bits in place.
            if (lRet == 0)
            {
                //Update conflict manage.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag); 
            }

            return lRet;
        }

        /// <summary>
        /// Same flow as the integer Set; of these four settings, only Title has a flag refresh that
        /// changes any bit.
        /// </summary>
        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            long lRet = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.Title:
                    lRet = this.Title.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.Author:
                    lRet = this.Author.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.Subject:
                    lRet = this.Subject.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                case SettingIdentifier.Keywords:
                    lRet = this.Keywords.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;

                default:
                    return 0x80000000L;
            }

            // For Author, Subject or Keywords this call changes nothing, since
            // UpdateConflictManageFlag handles only Title and Target.
            if (lRet == 0)
            {
                //Update conflict manage.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag); 
            }

            return lRet;
        }

        /// <summary>
        /// Validation only: no stored value or conflictManageFlag is changed here; any result comes
        /// back through the return code and conflictedFlag, written by the property.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long lRet = 0x80000000L;

            if (identifier == SettingIdentifier.Target)
            {
                lRet = this.Target.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
            }
            else
            {
                return 0x80000000L;
            }

            return lRet;
        }

        /// <summary>
        /// String counterpart of the integer Check, for Title, Author, Subject and Keywords; other
        /// identifiers return the failure value without touching conflictedFlag.
        /// </summary>
        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            long lRet = 0x80000000L;

            switch (identifier)
            {
                case SettingIdentifier.Title:
                    lRet = this.Title.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.Author:
                    lRet = this.Author.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.Subject:
                    lRet = this.Subject.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                case SettingIdentifier.Keywords:
                    lRet = this.Keywords.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;

                default:
                    return 0x80000000L;
            }

            return lRet;
        }

        /// <summary>
        /// Writes each property into the ticket in a fixed order; PrintTicket goes by ref so a
        /// property may replace the element. If one throws, the ones after it are not written.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            long lRet = 0x80000000L;

            try
            {
                PropertyUtil.GetThrow(this.Title.Update(ref PrintTicket), ref lRet);
                PropertyUtil.GetThrow(this.Author.Update(ref PrintTicket), ref lRet);
                PropertyUtil.GetThrow(this.Subject.Update(ref PrintTicket), ref lRet);
                PropertyUtil.GetThrow(this.Keywords.Update(ref PrintTicket), ref lRet);
                PropertyUtil.GetThrow(this.Target.Update(ref PrintTicket), ref lRet);
            }
            catch
            {
                return lRet;
            }

            return 0;
        }

        /// <summary>
        /// Affects only later Set and Check calls; stored values and flags are not re-evaluated.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// Mirrors Get: the integer default exists only for Target.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            if(identifier == SettingIdentifier.Target)
            {
                iValue = this.Target.GetDefault();
            }
            else
            {
                return 0x80000000L;
            }

            return 0;
        }

        /// <summary>
        /// String defaults for the four text settings; any other identifier leaves strValue
        /// unchanged and returns the failure value.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            switch(identifier)
            {
                case SettingIdentifier.Title:
                    strValue = this.Title.GetDefault();
                    break;

                case SettingIdentifier.Author:
                    strValue = this.Author.GetDefault();
                    break;

                case SettingIdentifier.Subject:
                    strValue = this.Subject.GetDefault();
                    break;

                case SettingIdentifier.Keywords:
                    strValue = this.Keywords.GetDefault();
                    break;

                default:
                    return 0x80000000L;
            }

            return 0;
        }

        #region Sub function
        /// <summary>
        /// Recomputes the conflict bits owned by one setting from its current stored value: clear
        /// them first, then set whichever apply, so calling it repeatedly gives the same result.
        /// </summary>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            switch (identifier)
            {
                case SettingIdentifier.Title:
                    // Cleared first so a title that is no longer empty also drops the bit.
                    conflictManageFlag &= ~(TORNERIAConflict.BIT_FLAG_TITLE_EMPTY);
                    // Uses string equality, so only a value equal to "" sets the bit; a null title
                    // leaves it cleared.
                    if (this.Title.Get() == "")
                    {
                        conflictManageFlag |= (TORNERIAConflict.BIT_FLAG_TITLE_EMPTY);
                    }
                    break;

                case SettingIdentifier.Target:
                    // All six Target-derived bits are cleared before the checks below, so bits
                    // from a previous Target value do not persist.
                    conflictManageFlag &= ~(TORNERIAConflict.BIT_FLAG_TARGET_INFO_PRODUCERFLAG_ON);
                    conflictManageFlag &= ~(TORNERIAConflict.BIT_FLAG_TARGET_INFO_CREATORMODEFLAG_ON);
                    conflictManageFlag &= ~(TORNERIAConflict.BIT_FLAG_TARGET_INFO_KEYWORDFLAG_ON);
                    conflictManageFlag &= ~(TORNERIAConflict.BIT_FLAG_TARGET_INFO_SUBJECTFLAG_ON);
                    conflictManageFlag &= ~(TORNERIAConflict.BIT_FLAG_TARGET_INFO_AUTHOREFLAG_ON);
                    conflictManageFlag &= ~(TORNERIAConflict.BIT_FLAG_TARGET_INFO_TITLEFLAG_ON);

                    // Each low bit of Target maps to one flag: 32 producer, 16 creator mode, 8
                    // keyword, 4 subject, 2 author, 1 title. For example Target 5 (binary 101)
                    // sets the subject and title bits and leaves the other four cleared; bits
                    // above 32 are ignored.
                    if ((this.Target.Get() & 32) > 0)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_TARGET_INFO_PRODUCERFLAG_ON;
                    }
                    if ((this.Target.Get() & 16) > 0)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_TARGET_INFO_CREATORMODEFLAG_ON;
                    }
                    if ((this.Target.Get() & 8) > 0)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_TARGET_INFO_KEYWORDFLAG_ON;
                    }
                    if ((this.Target.Get() & 4) > 0)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_TARGET_INFO_SUBJECTFLAG_ON;
                    }
                    if ((this.Target.Get() & 2) > 0)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_TARGET_INFO_AUTHOREFLAG_ON;
                    }
                    if ((this.Target.Get() & 1) > 0)
                    {
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_TARGET_INFO_TITLEFLAG_ON;
                    }
                    break;

                // Author, Subject and Keywords own no conflict bits, so nothing changes for them.
                default:
                    break;
            }
        }
        #endregion Sub function
    }
}
