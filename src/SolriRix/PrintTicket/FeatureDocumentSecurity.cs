/*
 * Keeps seventeen document security settings, fourteen integer and three string, each in its own
 * property object, and routes Get, Set, Check and GetDefault calls to them by SettingIdentifier.
 * Initialize loads every property from the ticket and capabilities, stores the ignore flag that
 * later Set and Check calls pass on, and then builds the security conflict bits. Set and Check
 * read the current SecurityType on every call to choose the CheckTarget, so a change of type
 * alters how the other settings are validated from then on. After a successful Set of the type,
 * the encryption level or either permission, UpdateConflictManageFlag rebuilds seven security bits
 * in the caller's flag word. Update writes every value back into the ticket in load order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Holds the document security settings: security type, passwords, permissions, recipients,
    /// certificate checks and encryption options. Each call is routed by SettingIdentifier to one
    /// property. Status 0 means success, and 0x80000000 means an unknown identifier or a failed
    /// step.
    /// </summary>
    internal class FeatureDocumentSecurity : FeatureProperty
    {
        /// <summary>
        /// Must list exactly the identifiers handled by the switches below. IsManageThisSetting
        /// answers from this set, and Initialize refreshes conflict flags for each entry.
        /// </summary>
        private HashSet<SettingIdentifier> ManageSettingList;
        /// <summary>
        /// The security type drives most rules here: 0 reduces validation of every other setting to
        /// CheckTarget.Base, and 1 or 2 decide which permission is fully checked and which conflict
        /// bits are set.
        /// </summary>
        private IntegerProperty SecurityType;
        private IntegerProperty PasswordSL;
        /// <summary>
        /// The user and owner passwords are each held as an integer flag plus a string, so the
        /// flags go through the integer overloads and the strings through the string overloads.
        /// </summary>
        private IntegerProperty UserPasswordFlag;
        private StringProperty UserPasswordString;
        private IntegerProperty OwnerPasswordFlag;
        private StringProperty OwnerPasswordString;
        /// <summary>
        /// Its bit 9 (512) decides whether BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON is set while
        /// SecurityType is 1, and Check validates it against the caller's target only under that
        /// type.
        /// </summary>
        private IntegerProperty PasswordPermission;
        /// <summary>
        /// A string setting; like the password strings it is validated against Base alone while
        /// SecurityType is 0, and it never changes any conflict bit.
        /// </summary>
        private StringProperty Recipients;
        private IntegerProperty CertificateValidation;
        private IntegerProperty CRLValidateMode;
        private IntegerProperty ValidateErrorHandling;
        /// <summary>
        /// Its bit 9 (512) decides whether BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON is set while
        /// SecurityType is 2, and Check validates it against the caller's target only under that
        /// type.
        /// </summary>
        private IntegerProperty PKIPermission;
        private IntegerProperty PKILaterSettingFlag;
        /// <summary>
        /// Values 0, 1 and 2 each map to one ENCLEVEL bit in UpdateConflictManageFlag, but only
        /// while SecurityType is 1 or 2; under any other type its value has no effect on the bits.
        /// </summary>
        private IntegerProperty EncryptLevel;
        /// <summary>
        /// EncryptString is an IntegerProperty, so only the integer Get, Set, Check and GetDefault
        /// handle it; the string overloads return the failure status for it.
        /// </summary>
        private IntegerProperty EncryptString;
        private IntegerProperty EncryptStream;
        private IntegerProperty EncryptMetadata;
        /// <summary>
        /// Set from Initialize's bIgnore or from SetIgonoreNotRecommendConflict and handed to every
        /// property Set and Check; it is false until one of them runs.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;
        /// <summary>
        /// Creates one property object per setting and registers all seventeen identifiers; a new
        /// setting needs a field, an entry here, a case in each matching switch, and a line in both
        /// Initialize and Update.
        /// </summary>
        public FeatureDocumentSecurity()
        {
            this.ManageSettingList = new HashSet<SettingIdentifier>();
            this.SecurityType = new CSecurityType();
            this.PasswordSL = new CPasswordSL();
            this.UserPasswordFlag = new CUserPasswordFlag();
            this.UserPasswordString = new CUserPasswordString();
            this.OwnerPasswordFlag = new COwnerPasswordFlag();
            this.OwnerPasswordString = new COwnerPasswordString();
            this.PasswordPermission = new CPasswordPermission();
            this.Recipients = new CRecipients();
            this.CertificateValidation = new CCertificateValidation();
            this.CRLValidateMode = new CCRLValidateMode();
            this.ValidateErrorHandling = new CValidateErrorHandling();
            this.PKIPermission = new CPKIPermission();
            this.PKILaterSettingFlag = new CPKILaterSettingFlag();
            this.EncryptLevel = new CEncryptLevel();
            this.EncryptString = new CEncryptString();
            this.EncryptStream = new CEncryptStream();
            this.EncryptMetadata = new CEncryptMetadata();
            // HashSet.Add returns false instead of throwing on a repeated identifier, so a
            // duplicate entry here would pass unnoticed and leave the set one short.
            this.ManageSettingList.Add(SettingIdentifier.SecurityType);
            this.ManageSettingList.Add(SettingIdentifier.PasswordSL);
            this.ManageSettingList.Add(SettingIdentifier.UserPasswordFlag);
            this.ManageSettingList.Add(SettingIdentifier.UserPasswordString);
            this.ManageSettingList.Add(SettingIdentifier.OwnerPasswordFlag);
            this.ManageSettingList.Add(SettingIdentifier.OwnerPasswordString);
            this.ManageSettingList.Add(SettingIdentifier.PasswordPermission);
            this.ManageSettingList.Add(SettingIdentifier.Recipients);
            this.ManageSettingList.Add(SettingIdentifier.CertificateValidation);
            this.ManageSettingList.Add(SettingIdentifier.CRLValidateMode);
            this.ManageSettingList.Add(SettingIdentifier.ValidateErrorHandling);
            this.ManageSettingList.Add(SettingIdentifier.PKIPermission);
            this.ManageSettingList.Add(SettingIdentifier.PKILaterSettingFlag);
            this.ManageSettingList.Add(SettingIdentifier.EncryptLevel);
            this.ManageSettingList.Add(SettingIdentifier.EncryptString);
            this.ManageSettingList.Add(SettingIdentifier.EncryptStream);
            this.ManageSettingList.Add(SettingIdentifier.EncryptMetadata);
        }
        /// <summary>
        /// Loads all seventeen properties in declaration order. If one throws, the properties after
        /// it keep their previous state, result is returned and conflictManageFlag is not
        /// recomputed.
        /// </summary>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            // Holds the failure status until GetThrow records another, so an exception before any
            // status is recorded still reports 0x80000000.
            long result = 0x80000000L;
            // Stored before any property loads and kept even if a later load fails, so Set and
            // Check use this ignore setting either way.
            this.m_bIgonoreNotRecommendConflict = bIgnore;
            try
            {
                // SecurityType comes first because the Set, Check and conflict-flag logic all
                // branch on its value.
                PropertyUtil.GetThrow(this.SecurityType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                // Each GetThrow call gets one property's Initialize status and result by
                // reference; a throw from it or from the property jumps to the catch and skips
                // every later load.
                PropertyUtil.GetThrow(this.PasswordSL.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.UserPasswordFlag.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.UserPasswordString.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.OwnerPasswordFlag.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.OwnerPasswordString.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.PasswordPermission.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.Recipients.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.CertificateValidation.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.CRLValidateMode.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.ValidateErrorHandling.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.PKIPermission.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.PKILaterSettingFlag.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.EncryptLevel.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.EncryptString.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(this.EncryptStream.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                // The last load; control reaches the flag loop only if every GetThrow call above
                // returned without throwing.
                PropertyUtil.GetThrow(this.EncryptMetadata.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
            }
            catch
            {
                // Returning here skips the flag loop, so conflictManageFlag keeps the caller's
                // value even though the properties loaded before the failure may already hold new
                // values.
                return result;
            }
            // The set is unordered, so the flag update cannot depend on which identifier comes
            // first. It reads every value fresh each time, so the result is the same in any order.
            foreach (SettingIdentifier current in this.ManageSettingList)
            {
                // Only four of the seventeen identifiers pass the test in
                // UpdateConflictManageFlag, and each of those four rebuilds the same seven bits
                // from current values, so the bits are computed four times with one result.
                this.UpdateConflictManageFlag(current, ref conflictManageFlag);
            }
            // Success is reported as 0 whatever status GetThrow last left in result.
            return 0L;
        }
        /// <summary>
        /// Membership alone decides the answer; it says nothing about whether the integer or the
        /// string overloads handle the identifier.
        /// </summary>
        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {
            return this.ManageSettingList.Contains(identifier);
        }
        /// <summary>
        /// Integer settings only. The three string settings fall to the default branch here and
        /// must be read with the string overload.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            long result;
            // Each case copies the property's current value into iValue and reports 0; an
            // unmatched identifier leaves iValue as the caller passed it.
            switch (identifier)
            {
                case SettingIdentifier.SecurityType:
                    iValue = this.SecurityType.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.PasswordSL:
                    iValue = this.PasswordSL.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.UserPasswordFlag:
                    iValue = this.UserPasswordFlag.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.OwnerPasswordFlag:
                    iValue = this.OwnerPasswordFlag.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.PasswordPermission:
                    iValue = this.PasswordPermission.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.CertificateValidation:
                    iValue = this.CertificateValidation.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.CRLValidateMode:
                    iValue = this.CRLValidateMode.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.ValidateErrorHandling:
                    iValue = this.ValidateErrorHandling.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.PKIPermission:
                    iValue = this.PKIPermission.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.PKILaterSettingFlag:
                    iValue = this.PKILaterSettingFlag.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.EncryptLevel:
                    iValue = this.EncryptLevel.Get();
                    result = 0L;
                    break;
                // EncryptString is read here because its field is an IntegerProperty.
                case SettingIdentifier.EncryptString:
                    iValue = this.EncryptString.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.EncryptStream:
                    iValue = this.EncryptStream.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.EncryptMetadata:
                    iValue = this.EncryptMetadata.Get();
                    result = 0L;
                    break;
                // Reached by the three string settings as well as by any identifier this class
                // does not manage.
                default:
                    result = 0x80000000L;
                    break;
            }
            return result;
        }
        /// <summary>
        /// String settings only: the two passwords and the recipients. Integer identifiers fall to
        /// the default branch.
        /// </summary>
        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            long result;
            // Only three identifiers have string values; any other, including managed integer
            // settings, leaves strValue as passed and returns the failure status.
            switch (identifier)
            {
                case SettingIdentifier.UserPasswordString:
                    // The password is returned exactly as the property's Get gives it; this class
                    // applies no masking or conversion.
                    strValue = this.UserPasswordString.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.OwnerPasswordString:
                    strValue = this.OwnerPasswordString.Get();
                    result = 0L;
                    break;
                case SettingIdentifier.Recipients:
                    strValue = this.Recipients.Get();
                    result = 0L;
                    break;
                default:
                    result = 0x80000000L;
                    break;
            }
            return result;
        }
        /// <summary>
        /// The property receives conflictManageFlag by value. The flags are recomputed only on
        /// success, after the new value is stored, so UpdateConflictManageFlag sees it.
        /// </summary>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // Stays the failure status only until a case assigns the property's own status;
            // unmatched identifiers return directly from the default branch.
            long result = 0x80000000L;
            // When SecurityType is 0, every other setting is validated only against
            // CheckTarget.Base. This lets dependent values be changed while security is off.
            // SecurityType itself always uses the caller's target.
            if (this.SecurityType.Get() == 0 && identifier != SettingIdentifier.SecurityType)
            {
                // Reassigning the by-value parameter affects only the property call below, not the
                // caller's variable. Example: with SecurityType 0 and identifier EncryptLevel the
                // property gets CheckTarget.Base whatever the caller passed; with SecurityType 1
                // the caller's target passes through.
                checkTarget = CheckTarget.Base;
            }
            // Unlike Check, Set applies no further reduction for PasswordPermission or
            // PKIPermission, so with SecurityType 2 a PasswordPermission Set still uses the
            // caller's target.
            switch (identifier)
            {
                case SettingIdentifier.SecurityType:
                    // Every later Set or Check of another setting calls SecurityType.Get() again,
                    // so a new type here changes their target choice, and the flag rebuild below
                    // reads it too.
                    result = this.SecurityType.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.PasswordSL:
                    result = this.PasswordSL.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.UserPasswordFlag:
                    result = this.UserPasswordFlag.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.OwnerPasswordFlag:
                    result = this.OwnerPasswordFlag.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.PasswordPermission:
                    result = this.PasswordPermission.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.CertificateValidation:
                    result = this.CertificateValidation.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.CRLValidateMode:
                    result = this.CRLValidateMode.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.ValidateErrorHandling:
                    result = this.ValidateErrorHandling.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.PKIPermission:
                    result = this.PKIPermission.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.PKILaterSettingFlag:
                    result = this.PKILaterSettingFlag.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                // A successful EncryptLevel Set triggers the flag rebuild, which turns levels 0 to
                // 2 into bits only while SecurityType is 1 or 2.
                case SettingIdentifier.EncryptLevel:
                    result = this.EncryptLevel.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.EncryptString:
                    result = this.EncryptString.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.EncryptStream:
                    result = this.EncryptStream.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.EncryptMetadata:
                    result = this.EncryptMetadata.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                // An unknown identifier returns before the flag update, so conflictManageFlag is
                // unchanged.
                default:
                    return 0x80000000L;
            }
            // Any Set that succeeds calls the flag update, but only the four identifiers named in
            // UpdateConflictManageFlag change any bits.
            if (result == 0L)
            {
                // The rebuild reads values through each property's Get, so it reflects what the
                // property holds after its Set returned 0. Example: if SecurityType then reads 2,
                // PKIPermission 0x100 and EncryptLevel 2, the flag ends with BIT_FLAG_SECTYPE_PKI,
                // BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON and BIT_FLAG_ENCLEVEL_256AES set.
                this.UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            // A non-zero property status is returned unchanged and leaves conflictManageFlag
            // exactly as the caller passed it.
            return result;
        }
        /// <summary>
        /// String counterpart of the integer Set, with the same downgrade to CheckTarget.Base while
        /// SecurityType is 0.
        /// </summary>
        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // The test comes before result is initialised here, unlike the integer overload. The
            // order has no effect because the test reads only SecurityType.
            if (this.SecurityType.Get() == 0 && identifier != SettingIdentifier.SecurityType)
            {
                // None of the three string settings is SecurityType, so while the type is 0 every
                // string Set here goes to the property with Base.
                checkTarget = CheckTarget.Base;
            }
            long result = 0x80000000L;
            // The string settings are not among the four that change conflict bits, so the flag
            // call after a successful Set here leaves conflictManageFlag unchanged.
            switch (identifier)
            {
                case SettingIdentifier.UserPasswordString:
                    result = this.UserPasswordString.Set(strValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.OwnerPasswordString:
                    result = this.OwnerPasswordString.Set(strValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.Recipients:
                    result = this.Recipients.Set(strValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    // Integer identifiers, SecurityType included, land here and return without
                    // calling any property.
                    return 0x80000000L;
            }
            if (result == 0L)
            {
                this.UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            return result;
        }
        /// <summary>
        /// Validates without storing. The target is first reduced to Base when security is off,
        /// then permission-specific rules below may reduce it further.
        /// </summary>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // The target is reduced on a local copy, so the caller's variable is untouched; Check
            // never calls UpdateConflictManageFlag, so conflictManageFlag is only passed on as
            // read.
            if (this.SecurityType.Get() == 0 && identifier != SettingIdentifier.SecurityType)
            {
                checkTarget = CheckTarget.Base;
            }
            long result = 0x80000000L;
            switch (identifier)
            {
                case SettingIdentifier.SecurityType:
                    result = this.SecurityType.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.PasswordSL:
                    result = this.PasswordSL.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.UserPasswordFlag:
                    result = this.UserPasswordFlag.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.OwnerPasswordFlag:
                    result = this.OwnerPasswordFlag.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.PasswordPermission:
                    // Password permissions get the full check only when SecurityType is 1. With
                    // any other type the value is checked against Base alone.
                    if (this.SecurityType.Get() != 1)
                    {
                        // Worked cases: SecurityType 0 already gave Base above, 2 gives Base here,
                        // and only 1 keeps the caller's target.
                        checkTarget = CheckTarget.Base;
                    }
                    result = this.PasswordPermission.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.CertificateValidation:
                    result = this.CertificateValidation.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.CRLValidateMode:
                    result = this.CRLValidateMode.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.ValidateErrorHandling:
                    result = this.ValidateErrorHandling.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.PKIPermission:
                    // Certificate permissions get the full check only when SecurityType is 2. With
                    // any other type the value is checked against Base alone.
                    if (this.SecurityType.Get() != 2)
                    {
                        // Likewise only SecurityType 2 keeps the caller's target; 0 and 1 both
                        // give Base.
                        checkTarget = CheckTarget.Base;
                    }
                    result = this.PKIPermission.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.PKILaterSettingFlag:
                    result = this.PKILaterSettingFlag.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.EncryptLevel:
                    result = this.EncryptLevel.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.EncryptString:
                    result = this.EncryptString.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.EncryptStream:
                    result = this.EncryptStream.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.EncryptMetadata:
                    result = this.EncryptMetadata.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                // No property Check runs for an unmatched identifier, so conflictedFlag keeps the
                // caller's value.
                default:
                    result = 0x80000000L;
                    break;
            }
            return result;
        }
        /// <summary>
        /// String counterpart of the integer Check. Recipients and both passwords are reduced to
        /// Base while SecurityType is 0.
        /// </summary>
        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // The string overload has no per-type rule like the permission cases; only the
            // SecurityType-0 reduction applies.
            if (this.SecurityType.Get() == 0 && identifier != SettingIdentifier.SecurityType)
            {
                checkTarget = CheckTarget.Base;
            }
            long result = 0x80000000L;
            switch (identifier)
            {
                case SettingIdentifier.UserPasswordString:
                    result = this.UserPasswordString.Check(strValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.OwnerPasswordString:
                    result = this.OwnerPasswordString.Check(strValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.Recipients:
                    result = this.Recipients.Check(strValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                // SecurityType and every integer identifier return the failure status here without
                // touching conflictedFlag.
                default:
                    result = 0x80000000L;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Writes the values back in the same order Initialize loads them. The first step that
        /// throws stops the write-back and returns its status, so later settings keep their
        /// previous ticket content.
        /// </summary>
        public override long Update(ref XElement PrintTicket)
        {
            // Update takes no conflict flag and changes no stored setting; it only writes each
            // property into the ticket, which is passed by reference so a property may replace the
            // caller's element.
            long result = 0x80000000L;
            try
            {
                // The type is written first, matching the order in Initialize.
                PropertyUtil.GetThrow(this.SecurityType.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.PasswordSL.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.UserPasswordFlag.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.UserPasswordString.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.OwnerPasswordFlag.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.OwnerPasswordString.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.PasswordPermission.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.Recipients.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.CertificateValidation.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.CRLValidateMode.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.ValidateErrorHandling.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.PKIPermission.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.PKILaterSettingFlag.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.EncryptLevel.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.EncryptString.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.EncryptStream.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(this.EncryptMetadata.Update(ref PrintTicket), ref result);
            }
            catch
            {
                // The properties written before the throw may already have changed PrintTicket, so
                // a failed Update can leave the ticket partly written.
                return result;
            }
            return 0L;
        }
        /// <summary>
        /// Affects only later Set and Check calls; conflict bits already in a caller's flag word
        /// are not rebuilt by this change.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            this.m_bIgonoreNotRecommendConflict = isIgnore;
        }
        /// <summary>
        /// Returns the stored defaults. Like Get, string identifiers fall to the default branch.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            // Each case copies the property's default into iValue; neither the current value nor
            // any conflict flag changes.
            long result;
            switch (identifier)
            {
                case SettingIdentifier.SecurityType:
                    iValue = this.SecurityType.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.PasswordSL:
                    iValue = this.PasswordSL.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.UserPasswordFlag:
                    iValue = this.UserPasswordFlag.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.OwnerPasswordFlag:
                    iValue = this.OwnerPasswordFlag.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.PasswordPermission:
                    iValue = this.PasswordPermission.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.CertificateValidation:
                    iValue = this.CertificateValidation.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.CRLValidateMode:
                    iValue = this.CRLValidateMode.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.ValidateErrorHandling:
                    iValue = this.ValidateErrorHandling.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.PKIPermission:
                    iValue = this.PKIPermission.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.PKILaterSettingFlag:
                    iValue = this.PKILaterSettingFlag.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.EncryptLevel:
                    iValue = this.EncryptLevel.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.EncryptString:
                    iValue = this.EncryptString.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.EncryptStream:
                    iValue = this.EncryptStream.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.EncryptMetadata:
                    iValue = this.EncryptMetadata.GetDefault();
                    result = 0L;
                    break;
                // String identifiers and unmanaged ones end here with iValue unchanged.
                default:
                    result = 0x80000000L;
                    break;
            }
            return result;
        }
        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            // Mirrors the string Get but reads defaults; integer identifiers leave strValue
            // unchanged.
            long result;
            switch (identifier)
            {
                case SettingIdentifier.UserPasswordString:
                    strValue = this.UserPasswordString.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.OwnerPasswordString:
                    strValue = this.OwnerPasswordString.GetDefault();
                    result = 0L;
                    break;
                case SettingIdentifier.Recipients:
                    strValue = this.Recipients.GetDefault();
                    result = 0L;
                    break;
                default:
                    result = 0x80000000L;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the security conflict bits from the current SecurityType, EncryptLevel and
        /// permission values. Only these four identifiers can change the result, so other settings
        /// skip the work.
        /// </summary>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            // The identifier only gates entry: once inside, the bits are rebuilt from
            // SecurityType, both permissions and EncryptLevel as they read now, so a SecurityType
            // call and a PKIPermission call give the same bits; other identifiers return with the
            // flag unchanged.
            if (identifier == SettingIdentifier.SecurityType || identifier == SettingIdentifier.EncryptLevel || identifier == SettingIdentifier.PasswordPermission || identifier == SettingIdentifier.PKIPermission)
            {
                // Clears all seven security bits before setting any, so bits from an earlier state
                // never remain. Together these clear bits 21 to 27.
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_ENCLEVEL_128AES;
                // Each clear ANDs with the complement of one constant, so every bit outside these
                // seven constants keeps the caller's value.
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_ENCLEVEL_128RC4;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_ENCLEVEL_256AES;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_SECTYPE_PASS;
                conflictManageFlag &= ~TORNERIAConflict.BIT_FLAG_SECTYPE_PKI;
                // SecurityType 1 sets bit 21 (SECTYPE_PASS) and SecurityType 2 sets bit 22 (SECTYPE_PKI).
                // Any other type returns here with all seven bits cleared, so no encryption-level
                // bit is set while security is off.
                switch (this.SecurityType.Get())
                {
                    // Type 1 consults only PasswordPermission and ignores PKIPermission even when
                    // the call came from a PKIPermission Set. Worked case: PasswordPermission
                    // 0x100 and EncryptLevel 1 end with BIT_FLAG_SECTYPE_PASS,
                    // BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON and BIT_FLAG_ENCLEVEL_128AES set and
                    // the other four clear.
                    case 1:
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_SECTYPE_PASS;
                        // When bit 9 (512) of the password permission is clear, bit 26
                        // (SECPASSPERMIT_ACCESSIBILITY_ON) is added. For example, a permission of 0x300 has bit 9 set and adds
                        // nothing, while 0x100 adds bit 26.
                        if ((this.PasswordPermission.Get() & 512) <= 0)
                        {
                            conflictManageFlag |= TORNERIAConflict.BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON;
                        }
                        break;
                    // Type 2 consults only PKIPermission, so PasswordPermission has no effect on
                    // the bits while this type is set.
                    case 2:
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_SECTYPE_PKI;
                        // Same rule for certificate permissions: bit 9 clear adds bit 27
                        // (SECPKIPERMIT_ACCESSIBILITY_ON).
                        if ((this.PKIPermission.Get() & 512) <= 0)
                        {
                            conflictManageFlag |= TORNERIAConflict.BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON;
                        }
                        break;
                    default:
                        // Example: SecurityType 0 with EncryptLevel 2 leaves all seven bits clear,
                        // because the level switch below is never reached.
                        return;
                }
                // Reached only for SecurityType 1 or 2. Levels 0, 1 and 2 set bits 23, 24 and 25
                // (ENCLEVEL_128RC4, ENCLEVEL_128AES, ENCLEVEL_256AES). Any other level sets no level bit.
                switch (this.EncryptLevel.Get())
                {
                    // A level outside 0 to 2 matches no case, so only the type bit and any
                    // permission bit from the first switch remain set.
                    case 0:
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_ENCLEVEL_128RC4;
                        break;
                    case 1:
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_ENCLEVEL_128AES;
                        break;
                    case 2:
                        conflictManageFlag |= TORNERIAConflict.BIT_FLAG_ENCLEVEL_256AES;
                        break;
                }
            }
        }
    }
}
