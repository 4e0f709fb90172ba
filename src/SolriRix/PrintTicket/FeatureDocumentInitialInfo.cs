/*
 * Groups twenty-two initial document-view and print settings behind one FeatureProperty:
 * twenty-one integer settings and one string setting. Each call is forwarded to the matching
 * property object, chosen by SettingIdentifier. Initialize reads every property from the print
 * ticket and capabilities XML. Get, Set, Check and GetDefault then route single values, and Update
 * writes all properties back into the ticket in a fixed order. Of these settings, only
 * InitialEnforce changes the shared 64-bit conflict mask, through INITIAL_MANAGE_FLAG, after
 * Initialize and after each successful Set. The ignore flag captured by Initialize, or later by
 * SetIgonoreNotRecommendConflict, is passed to every property Set and Check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
namespace SolriRix.PrintTicket {
    /// <summary>
    /// A supported identifier needs four things to stay consistent: a field created in the
    /// constructor, an entry in ManageSettingList, calls in both Initialize and Update, and a case
    /// in the Get, Set, Check and GetDefault overloads for its value type. If the list and a switch
    /// disagree, IsManageThisSetting answers true while the accessor returns ERROR_FAIL.
    /// </summary>
    class FeatureDocumentInitialInfo : FeatureProperty {
        /// <summary>
        /// Every method here returns this on success. Set compares a property's result against it
        /// exactly, so any other code a property returns counts as failure and leaves the conflict
        /// mask unchanged.
        /// </summary>
        const Int64 ERROR_SUCCESS = 0L;
        /// <summary>
        /// Held in an Int64, 0x80000000 stays positive, so comparisons with
        /// ERROR_SUCCESS are plain value tests.
        /// </summary>
        const Int64 ERROR_FAIL = 0x80000000L;
        /// <summary>
        /// A single bit, 2^46, inside the 64-bit conflict mask that is shared with
        /// other features. It must not overlap any other feature's bit, or clearing it in
        /// UpdateConflictManageFlag would also wipe theirs.
        /// </summary>
        const Int64 INITIAL_MANAGE_FLAG = TORNERIAConflict.BIT_FLAG_ENFORCE_ENTRY;
        /// <summary>
        /// The InitialEnforce value that means off. UpdateConflictManageFlag treats every other
        /// value as on, not just 1.
        /// </summary>
        const int INITIAL_ENFORCE_OFF = 0;
        /// <summary>
        /// The identifiers this feature answers for in IsManageThisSetting, and the ones Initialize
        /// walks when it recomputes the conflict mask. A HashSet has no defined enumeration order,
        /// but that does not matter here because only InitialEnforce has any effect in that loop.
        /// </summary>
        HashSet<SettingIdentifier> ManageSettingList;
        /// <summary>
        /// One property object per setting. The field order matches the call order in Initialize
        /// and Update, so the ticket is read and written in this sequence, with
        /// InitialPrintPageRange between InitialPickTrayByPDFSize and InitialNumCopies.
        /// </summary>
        IntegerProperty InitialPageMode;
        IntegerProperty InitialZoom;
        IntegerProperty InitialPageLayout;
        IntegerProperty InitialDisplayPage;
        IntegerProperty InitialHideToolbar;
        IntegerProperty InitialHideMenubar;
        IntegerProperty InitialHideWindowUI;
        IntegerProperty InitialFitWindow;
        IntegerProperty InitialCenterWindow;
        IntegerProperty InitialDisplayDocTitle;
        IntegerProperty InitialNonFullScreenPageMode;
        IntegerProperty InitialDirection;
        IntegerProperty InitialViewArea;
        IntegerProperty InitialViewClip;
        IntegerProperty InitialPrintArea;
        IntegerProperty InitialPrintClip;
        IntegerProperty InitialPrintScaling;
        IntegerProperty InitialDuplex;
        IntegerProperty InitialPickTrayByPDFSize;
        /// <summary>
        /// The only string-valued setting. It is reached only through the String overloads of Get,
        /// Set, Check and GetDefault, and the int overloads return ERROR_FAIL for it.
        /// </summary>
        StringProperty InitialPrintPageRange;
        IntegerProperty InitialNumCopies;
        /// <summary>
        /// Its current value decides whether INITIAL_MANAGE_FLAG is present in the caller's
        /// conflict mask; see UpdateConflictManageFlag.
        /// </summary>
        IntegerProperty InitialEnforce;
        /// <summary>
        /// Written by Initialize and by SetIgonoreNotRecommendConflict, and forwarded unchanged to
        /// every property Set and Check. A change therefore takes effect from the next such call.
        /// It is false until one of those two methods runs.
        /// </summary>
        bool m_bIgonoreNotRecommendConflict;
        /// <summary>
        /// Creates every property object before any other method can reach them, then registers
        /// each of the twenty-two identifiers. Nothing else in the class adds to or removes from
        /// the list, so the set of managed settings is fixed for the object's lifetime.
        /// </summary>
        public FeatureDocumentInitialInfo() {
            this.ManageSettingList = new HashSet<SettingIdentifier>();
            this.InitialPageMode = new CInitialPageMode();
            this.InitialZoom = new CInitialZoom();
            this.InitialPageLayout = new CInitialPageLayout();
            this.InitialDisplayPage = new CInitialDisplayPage();
            this.InitialHideToolbar = new CInitialHideToolbar();
            this.InitialHideMenubar = new CInitialHideMenubar();
            this.InitialHideWindowUI = new CInitialHideWindowUI();
            this.InitialFitWindow = new CInitialFitWindow();
            this.InitialCenterWindow = new CInitialCenterWindow();
            this.InitialDisplayDocTitle = new CInitialDisplayDocTitle();
            this.InitialNonFullScreenPageMode = new CInitialNonFullScreenPageMode();
            this.InitialDirection = new CInitialDirection();
            this.InitialViewArea = new CInitialViewArea();
            this.InitialViewClip = new CInitialViewClip();
            this.InitialPrintArea = new CInitialPrintArea();
            this.InitialPrintClip = new CInitialPrintClip();
            this.InitialPrintScaling = new CInitialPrintScaling();
            this.InitialDuplex = new CInitialDuplex();
            this.InitialPickTrayByPDFSize = new CInitialPickTrayByPDFSize();
            this.InitialPrintPageRange = new CInitialPrintPageRange();
            this.InitialNumCopies = new CInitialNumCopies();
            this.InitialEnforce = new CInitialEnforce();
            // The registration order here has no effect, because the set is used only for
            // membership tests and for the loop at the end of Initialize.
            this.ManageSettingList.Add(SettingIdentifier.InitialPageMode);
            this.ManageSettingList.Add(SettingIdentifier.InitialZoom);
            this.ManageSettingList.Add(SettingIdentifier.InitialPageLayout);
            this.ManageSettingList.Add(SettingIdentifier.InitialDisplayPage);
            this.ManageSettingList.Add(SettingIdentifier.InitialHideToolbar);
            this.ManageSettingList.Add(SettingIdentifier.InitialHideMenubar);
            this.ManageSettingList.Add(SettingIdentifier.InitialHideWindowUI);
            this.ManageSettingList.Add(SettingIdentifier.InitialFitWindow);
            this.ManageSettingList.Add(SettingIdentifier.InitialCenterWindow);
            this.ManageSettingList.Add(SettingIdentifier.InitialDisplayDocTitle);
            this.ManageSettingList.Add(SettingIdentifier.InitialNonFullScreenPageMode);
            this.ManageSettingList.Add(SettingIdentifier.InitialDirection);
            this.ManageSettingList.Add(SettingIdentifier.InitialViewArea);
            this.ManageSettingList.Add(SettingIdentifier.InitialViewClip);
            this.ManageSettingList.Add(SettingIdentifier.InitialPrintArea);
            this.ManageSettingList.Add(SettingIdentifier.InitialPrintClip);
            this.ManageSettingList.Add(SettingIdentifier.InitialPrintScaling);
            this.ManageSettingList.Add(SettingIdentifier.InitialDuplex);
            this.ManageSettingList.Add(SettingIdentifier.InitialPickTrayByPDFSize);
            this.ManageSettingList.Add(SettingIdentifier.InitialPrintPageRange);
            this.ManageSettingList.Add(SettingIdentifier.InitialNumCopies);
            this.ManageSettingList.Add(SettingIdentifier.InitialEnforce);
        }
        /// <summary>
        /// bIgnore is stored before any property is touched, so it stays in force even when
        /// initialization fails partway through.
        /// </summary>
        public override Int64 Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref Int64 conflictManageFlag) {
            Int64 ret = ERROR_FAIL;
            this.m_bIgonoreNotRecommendConflict = bIgnore;
            try {
                // Each property initializes from the same ticket and capabilities, in field order.
                // PropertyUtil.GetThrow receives each result together with ret. Any exception in
                // this sequence goes to the catch, so the properties after the failing one are not
                // initialized by this call.
                PropertyUtil.GetThrow(this.InitialPageMode.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialZoom.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialPageLayout.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialDisplayPage.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialHideToolbar.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialHideMenubar.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialHideWindowUI.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialFitWindow.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialCenterWindow.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialDisplayDocTitle.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialNonFullScreenPageMode.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialDirection.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialViewArea.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialViewClip.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintArea.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintClip.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintScaling.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialDuplex.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialPickTrayByPDFSize.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintPageRange.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                PropertyUtil.GetThrow(this.InitialNumCopies.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
                // InitialEnforce is initialized last. The loop below reads its value through
                // UpdateConflictManageFlag, so it must already be loaded when that loop runs.
                PropertyUtil.GetThrow(this.InitialEnforce.Initialize(PrintTicket, PrintCapabilities, bDefault), ref ret);
            } catch (Exception) {
                // Returns ret as it stood at the throw: ERROR_FAIL at the start, or whatever
                // GetThrow wrote into it. The conflict mask is not touched on this path, so the
                // caller keeps its earlier value.
                return ret;
            }
            // Runs only once every property has initialized without a throw. Each identifier is
            // offered to UpdateConflictManageFlag, which ignores all but InitialEnforce. The net
            // effect is to set or clear INITIAL_MANAGE_FLAG from the enforce value just read and
            // leave every other bit of the mask as passed in.
            foreach (SettingIdentifier identifier in this.ManageSettingList) {
                this.UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            // Success is returned whatever ret holds, because reaching this line means no call in
            // the sequence threw.
            return ERROR_SUCCESS;
        }
        /// <summary>
        /// True for all twenty-two identifiers, including InitialPrintPageRange, even though that
        /// one is served only by the String overloads.
        /// </summary>
        public override bool IsManageThisSetting(SettingIdentifier identifier) {
            return this.ManageSettingList.Contains(identifier);
        }
        /// <summary>
        /// Copies the current value of the matching integer property into iValue. For
        /// InitialPrintPageRange, or any identifier this feature does not hold, it returns
        /// ERROR_FAIL and leaves iValue as the caller passed it.
        /// </summary>
        public override Int64 Get(SettingIdentifier identifier, ref int iValue) {
            switch (identifier) {
                case SettingIdentifier.InitialPageMode:
                    iValue = this.InitialPageMode.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialZoom:
                    iValue = this.InitialZoom.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPageLayout:
                    iValue = this.InitialPageLayout.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDisplayPage:
                    iValue = this.InitialDisplayPage.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialHideToolbar:
                    iValue = this.InitialHideToolbar.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialHideMenubar:
                    iValue = this.InitialHideMenubar.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialHideWindowUI:
                    iValue = this.InitialHideWindowUI.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialFitWindow:
                    iValue = this.InitialFitWindow.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialCenterWindow:
                    iValue = this.InitialCenterWindow.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDisplayDocTitle:
                    iValue = this.InitialDisplayDocTitle.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialNonFullScreenPageMode:
                    iValue = this.InitialNonFullScreenPageMode.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDirection:
                    iValue = this.InitialDirection.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialViewArea:
                    iValue = this.InitialViewArea.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialViewClip:
                    iValue = this.InitialViewClip.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPrintArea:
                    iValue = this.InitialPrintArea.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPrintClip:
                    iValue = this.InitialPrintClip.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPrintScaling:
                    iValue = this.InitialPrintScaling.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDuplex:
                    iValue = this.InitialDuplex.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPickTrayByPDFSize:
                    iValue = this.InitialPickTrayByPDFSize.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialNumCopies:
                    iValue = this.InitialNumCopies.Get();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialEnforce:
                    iValue = this.InitialEnforce.Get();
                    return ERROR_SUCCESS;
            }
            return ERROR_FAIL;
        }
        /// <summary>
        /// Only InitialPrintPageRange is string-valued here. Any other identifier fails and leaves
        /// strValue unchanged.
        /// </summary>
        public override Int64 Get(SettingIdentifier identifier, ref String strValue) {
            if (identifier == SettingIdentifier.InitialPrintPageRange) {
                strValue = this.InitialPrintPageRange.Get();
                return ERROR_SUCCESS;
            }
            return ERROR_FAIL;
        }
        /// <summary>
        /// Forwards the value to the matching property along with the current conflict mask, passed
        /// by value, and the stored ignore flag. The property's result is returned as is, and only
        /// a result equal to ERROR_SUCCESS lets the caller's mask be recomputed.
        /// </summary>
        public override Int64 Set(SettingIdentifier identifier, int iValue, ref Int64 conflictManageFlag, CheckTarget checkTarget) {
            // Starts as ERROR_FAIL, but every matched case overwrites it, so the value returned
            // after the switch is always the property's own result.
            Int64 ret = ERROR_FAIL;
            switch (identifier) {
                case SettingIdentifier.InitialPageMode:
                    ret = this.InitialPageMode.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialZoom:
                    ret = this.InitialZoom.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialPageLayout:
                    ret = this.InitialPageLayout.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialDisplayPage:
                    ret = this.InitialDisplayPage.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialHideToolbar:
                    ret = this.InitialHideToolbar.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialHideMenubar:
                    ret = this.InitialHideMenubar.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialHideWindowUI:
                    ret = this.InitialHideWindowUI.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialFitWindow:
                    ret = this.InitialFitWindow.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialCenterWindow:
                    ret = this.InitialCenterWindow.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialDisplayDocTitle:
                    ret = this.InitialDisplayDocTitle.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialNonFullScreenPageMode:
                    ret = this.InitialNonFullScreenPageMode.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialDirection:
                    ret = this.InitialDirection.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialViewArea:
                    ret = this.InitialViewArea.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialViewClip:
                    ret = this.InitialViewClip.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialPrintArea:
                    ret = this.InitialPrintArea.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialPrintClip:
                    ret = this.InitialPrintClip.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialPrintScaling:
                    ret = this.InitialPrintScaling.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialDuplex:
                    ret = this.InitialDuplex.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialPickTrayByPDFSize:
                    ret = this.InitialPickTrayByPDFSize.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialNumCopies:
                    ret = this.InitialNumCopies.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.InitialEnforce:
                    ret = this.InitialEnforce.Set(iValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                // InitialPrintPageRange also lands here, because it is handled by the String
                // overload. The mask is left untouched on this path.
                default:
                    return ERROR_FAIL;
            }
            // The mask is recomputed only after the new value is accepted, so a rejected Set
            // cannot flip the enforce bit. For example, a successful change of InitialEnforce from
            // 0 to 1 adds INITIAL_MANAGE_FLAG to the caller's mask, while a successful InitialZoom
            // change leaves the mask exactly as it was.
            if (ret == ERROR_SUCCESS) {
                this.UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            return ret;
        }
        /// <summary>
        /// Follows the same flow as the integer Set, for the single string setting. The
        /// UpdateConflictManageFlag call after success leaves the mask unchanged, because only
        /// InitialEnforce affects it.
        /// </summary>
        public override Int64 Set(SettingIdentifier identifier, String strValue, ref Int64 conflictManageFlag, CheckTarget checkTarget) {
            Int64 ret = ERROR_FAIL;
            if (identifier == SettingIdentifier.InitialPrintPageRange) {
                ret = this.InitialPrintPageRange.Set(strValue, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, checkTarget);
            } else {
                return ERROR_FAIL;
            }
            if (ret == ERROR_SUCCESS) {
                this.UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            return ret;
        }
        /// <summary>
        /// Asks the matching property to test a candidate value. This method stores nothing itself,
        /// and because the mask is passed by value it cannot change the caller's mask. Only
        /// conflictedFlag, written by the property's Check, carries results back.
        /// </summary>
        public override Int64 Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, Int64 conflictManageFlag, ref Int64 conflictedFlag) {
            Int64 ret = ERROR_FAIL;
            switch (identifier) {
                case SettingIdentifier.InitialPageMode:
                    ret = this.InitialPageMode.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialZoom:
                    ret = this.InitialZoom.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialPageLayout:
                    ret = this.InitialPageLayout.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialDisplayPage:
                    ret = this.InitialDisplayPage.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialHideToolbar:
                    ret = this.InitialHideToolbar.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialHideMenubar:
                    ret = this.InitialHideMenubar.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialHideWindowUI:
                    ret = this.InitialHideWindowUI.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialFitWindow:
                    ret = this.InitialFitWindow.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialCenterWindow:
                    ret = this.InitialCenterWindow.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialDisplayDocTitle:
                    ret = this.InitialDisplayDocTitle.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialNonFullScreenPageMode:
                    ret = this.InitialNonFullScreenPageMode.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialDirection:
                    ret = this.InitialDirection.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialViewArea:
                    ret = this.InitialViewArea.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialViewClip:
                    ret = this.InitialViewClip.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialPrintArea:
                    ret = this.InitialPrintArea.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialPrintClip:
                    ret = this.InitialPrintClip.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialPrintScaling:
                    ret = this.InitialPrintScaling.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialDuplex:
                    ret = this.InitialDuplex.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialPickTrayByPDFSize:
                    ret = this.InitialPickTrayByPDFSize.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialNumCopies:
                    ret = this.InitialNumCopies.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.InitialEnforce:
                    ret = this.InitialEnforce.Check(iValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                // Unknown identifiers and InitialPrintPageRange fail here, with conflictedFlag
                // left as the caller passed it.
                default:
                    return ERROR_FAIL;
            }
            return ret;
        }
        /// <summary>
        /// String counterpart of Check, for InitialPrintPageRange only. Any other identifier fails
        /// without touching conflictedFlag.
        /// </summary>
        public override Int64 Check(SettingIdentifier identifier, String strValue, CheckTarget checkTarget, Int64 conflictManageFlag, ref Int64 conflictedFlag) {
            Int64 ret = ERROR_FAIL;
            if (identifier == SettingIdentifier.InitialPrintPageRange) {
                ret = this.InitialPrintPageRange.Check(strValue, checkTarget, conflictManageFlag, this.m_bIgonoreNotRecommendConflict, ref conflictedFlag);
            } else {
                return ERROR_FAIL;
            }
            return ret;
        }
        /// <summary>
        /// Writes each property back into the ticket in the same order Initialize read them.
        /// PrintTicket is passed by reference through every call, so each property receives the
        /// element left by the one before it, including any replacement it made.
        /// </summary>
        public override Int64 Update(ref XElement PrintTicket) {
            Int64 ret = ERROR_FAIL;
            try {
                PropertyUtil.GetThrow(this.InitialPageMode.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialZoom.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialPageLayout.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialDisplayPage.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialHideToolbar.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialHideMenubar.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialHideWindowUI.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialFitWindow.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialCenterWindow.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialDisplayDocTitle.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialNonFullScreenPageMode.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialDirection.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialViewArea.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialViewClip.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintArea.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintClip.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintScaling.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialDuplex.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialPickTrayByPDFSize.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialPrintPageRange.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialNumCopies.Update(ref PrintTicket), ref ret);
                PropertyUtil.GetThrow(this.InitialEnforce.Update(ref PrintTicket), ref ret);
            } catch (Exception) {
                // If a call throws, the properties before it have already written into
                // PrintTicket. The caller then gets a partly updated ticket together with the ret
                // value current at the throw.
                return ret;
            }
            return ERROR_SUCCESS;
        }
        /// <summary>
        /// Affects only later Set and Check calls. Values that are already set are not checked
        /// again under the new setting.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore) {
            this.m_bIgonoreNotRecommendConflict = isIgnore;
        }
        /// <summary>
        /// Returns each integer property's default rather than its current value. Coverage matches
        /// Get: InitialPrintPageRange and unknown identifiers return ERROR_FAIL and leave iValue
        /// unchanged.
        /// </summary>
        public override Int64 GetDefault(SettingIdentifier identifier, ref int iValue) {
            switch (identifier) {
                case SettingIdentifier.InitialPageMode:
                    iValue = this.InitialPageMode.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialZoom:
                    iValue = this.InitialZoom.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPageLayout:
                    iValue = this.InitialPageLayout.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDisplayPage:
                    iValue = this.InitialDisplayPage.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialHideToolbar:
                    iValue = this.InitialHideToolbar.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialHideMenubar:
                    iValue = this.InitialHideMenubar.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialHideWindowUI:
                    iValue = this.InitialHideWindowUI.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialFitWindow:
                    iValue = this.InitialFitWindow.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialCenterWindow:
                    iValue = this.InitialCenterWindow.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDisplayDocTitle:
                    iValue = this.InitialDisplayDocTitle.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialNonFullScreenPageMode:
                    iValue = this.InitialNonFullScreenPageMode.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDirection:
                    iValue = this.InitialDirection.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialViewArea:
                    iValue = this.InitialViewArea.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialViewClip:
                    iValue = this.InitialViewClip.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPrintArea:
                    iValue = this.InitialPrintArea.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPrintClip:
                    iValue = this.InitialPrintClip.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPrintScaling:
                    iValue = this.InitialPrintScaling.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialDuplex:
                    iValue = this.InitialDuplex.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialPickTrayByPDFSize:
                    iValue = this.InitialPickTrayByPDFSize.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialNumCopies:
                    iValue = this.InitialNumCopies.GetDefault();
                    return ERROR_SUCCESS;
                case SettingIdentifier.InitialEnforce:
                    iValue = this.InitialEnforce.GetDefault();
                    return ERROR_SUCCESS;
            }
            return ERROR_FAIL;
        }
        /// <summary>
        /// Returns the default of the page-range string. Any other identifier fails and leaves
        /// strValue unchanged.
        /// </summary>
        public override Int64 GetDefault(SettingIdentifier identifier, ref String strValue) {
            if (identifier == SettingIdentifier.InitialPrintPageRange) {
                strValue = this.InitialPrintPageRange.GetDefault();
                return ERROR_SUCCESS;
            }
            return ERROR_FAIL;
        }
        /// <summary>
        /// Recomputes one bit of the shared mask from the current InitialEnforce value. For any
        /// other identifier it returns with the mask untouched, which is why callers can pass every
        /// identifier through it.
        /// </summary>
        void UpdateConflictManageFlag(SettingIdentifier identifier, ref Int64 conflictManageFlag) {
            if (identifier == SettingIdentifier.InitialEnforce) {
                // Clearing before setting makes the result depend only on the current enforce
                // value, not on the bit's earlier state. Repeated calls therefore give the same
                // mask, and switching enforce back to off really removes the bit. Every other bit
                // of the mask is kept.
                conflictManageFlag &= ~INITIAL_MANAGE_FLAG;
                // Any non-zero value counts as on. With mask 0 and InitialEnforce 1, the bit is
                // cleared and then set, giving a mask equal to INITIAL_MANAGE_FLAG. If
                // InitialEnforce then goes back to 0, the bit is cleared and stays clear, giving 0
                // again.
                if (this.InitialEnforce.Get() != INITIAL_ENFORCE_OFF) {
                    conflictManageFlag |= INITIAL_MANAGE_FLAG;
                }
            }
        }
    }
}
