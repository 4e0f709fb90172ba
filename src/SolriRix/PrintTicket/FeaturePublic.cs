/*
 * Gathers nine page, input-bin, resolution and bit-depth printer settings behind one object. Each
 * Get, Set, Check and GetDefault call is routed by SettingIdentifier to the property object that
 * holds the setting; seven of these objects are integer-valued and two are string-valued.
 * Initialize must come first: it loads every property from the PrintTicket and PrintCapabilities
 * elements and stores the ignore-not-recommended flag that later Set and Check calls hand down.
 * Update writes the properties back into the ticket in the same fixed order. ManageSettingList,
 * filled once in the constructor, is the shared record of which identifiers this class answers
 * for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


using System.Runtime.InteropServices;

namespace SolriRix.PrintTicket
{
    /// <summary>
    /// An identifier outside the handled set makes Get, Set, Check and GetDefault return
    /// E_POST_STATUS with their ref outputs untouched. The same happens when an identifier is
    /// passed to the overload of the wrong type, such as PageMediaSizeName to Get with an int.
    /// </summary>
    class FeaturePublic : FeatureProperty
    {
        // 一般クラスが管理するSetting : 初期化時にフラグで格納する
        HashSet<SettingIdentifier> ManageSettingList;

        // Printer From PublicProperty
        // ___________________________
        StringProperty PageMediaSizeName;
        /// <summary>
        /// Width and height are integer properties separate from the media size name, and each is
        /// initialized, checked and updated on its own.
        /// </summary>
        IntegerProperty PageMediaSizeWidth;
        IntegerProperty PageMediaSizeHeight;
        IntegerProperty PageOrientation;
        /// <summary>
        /// JobInputBin and PageMediaSizeName are the only string-typed settings, so they appear
        /// solely in the string overloads.
        /// </summary>
        StringProperty JobInputBin;
        IntegerProperty PageResolutionX;
        IntegerProperty PageResolutionY;
        IntegerProperty DeviceBitsPerPixel;
        IntegerProperty DriverBitsPerPixel;

        // 不一致非推奨を無視して設定するフラグ
        // ___________________________________
        bool m_bIgonoreNotRecommendConflict;

        /// <summary>
        /// Each setting needs several things kept in step: a field, its object created here, its
        /// identifier added to ManageSettingList, cases in the dispatch switches, and lines in
        /// Initialize and Update. An identifier added to the set without switch cases is reported
        /// as managed by IsManageThisSetting, yet every Get or Set on it fails.
        /// </summary>
        public FeaturePublic()
        {
            ManageSettingList = new HashSet<SettingIdentifier>();

            // Printer From PublicProperty
            // ___________________________
            PageMediaSizeName = new CPageMediaSizeName();
            PageMediaSizeWidth = new CPageMediaSizeWidth();
            PageMediaSizeHeight = new CPageMediaSizeHeight();
            PageOrientation = new CPageOrientation();
            JobInputBin = new CJobInputBin();
            PageResolutionX = new CPageResolutionX();
            PageResolutionY = new CPageResolutionY();
            DeviceBitsPerPixel = new CDeviceBitsPerPixel();
            DriverBitsPerPixel = new CDriverBitsPerPixel();

            // Printer From PublicProperty
            // ___________________________
            ManageSettingList.Add(SettingIdentifier.PageMediaSizeName);
            ManageSettingList.Add(SettingIdentifier.PageMediaSizeWidth);
            ManageSettingList.Add(SettingIdentifier.PageMediaSizeHeight);
            ManageSettingList.Add(SettingIdentifier.PageOrientation);
            ManageSettingList.Add(SettingIdentifier.JobInputBin);
            ManageSettingList.Add(SettingIdentifier.PageResolutionX);
            ManageSettingList.Add(SettingIdentifier.PageResolutionY);
            ManageSettingList.Add(SettingIdentifier.DeviceBitsPerPixel);
            ManageSettingList.Add(SettingIdentifier.DriverBitsPerPixel);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="PrintTicket">XElement</param>
        /// <param name="PrintCapabilities">XElement</param>
        /// <param name="bDefault">設定膣の初期化有無</param>
        /// <param name="bIgnore">非推奨Conflictを無視するか</param>
        /// <param name="conflictManageFlag"> OUT : conflict設定フラグ</param>
        /// <returns>終了状態</returns>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            // stErr starts as E_POST_STATUS, and each GetThrow call receives it by reference. If
            // any of them throws, the catch returns whatever stErr holds at that point.
            long stErr = (long)UtilPublicStatus.E_POST_STATUS;
            // The ignore flag is stored before the try block, so it is kept even when loading
            // fails partway. Later Set and Check calls forward it to each property.
            m_bIgonoreNotRecommendConflict = bIgnore;
            try
            {
                // Properties load in a fixed order, and a throw from one skips the rest. Later
                // properties then stay as the constructor made them, and conflictManageFlag is
                // unchanged because the flag loop below is never reached.
                PropertyUtil.GetThrow(PageMediaSizeName.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(PageMediaSizeWidth.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(PageMediaSizeHeight.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(PageOrientation.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(JobInputBin.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(PageResolutionX.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(PageResolutionY.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(DeviceBitsPerPixel.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
                PropertyUtil.GetThrow(DriverBitsPerPixel.Initialize(PrintTicket, PrintCapabilities, bDefault), ref stErr);
            }
            catch
            {
                return stErr;
            }

            // 項目によってフラグを更新する
            // ____________________________
            foreach (SettingIdentifier identifier in ManageSettingList)
            {
                // HashSet enumeration order is not specified, so any per-identifier flag change
                // made here must not depend on which setting is visited first. The loop runs only
                // after all nine properties have loaded.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            // Success is reported only after every property has loaded and the flag loop has
            // finished.
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }

        #region IManageable メンバー

        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {
            // Membership is fixed by the constructor, and no method here adds or removes
            // identifiers.
            return ManageSettingList.Contains(identifier);
        }

        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            // Only the seven integer settings have cases. iValue is written only on success, so
            // after E_POST_STATUS the caller's value is as it was.
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
                case SettingIdentifier.PageMediaSizeWidth: iValue = PageMediaSizeWidth.Get(); break;
                case SettingIdentifier.PageMediaSizeHeight: iValue = PageMediaSizeHeight.Get(); break;
                case SettingIdentifier.PageOrientation: iValue = PageOrientation.Get(); break;
                case SettingIdentifier.PageResolutionX: iValue = PageResolutionX.Get(); break;
                case SettingIdentifier.PageResolutionY: iValue = PageResolutionY.Get(); break;
                case SettingIdentifier.DeviceBitsPerPixel: iValue = DeviceBitsPerPixel.Get(); break;
                case SettingIdentifier.DriverBitsPerPixel: iValue = DriverBitsPerPixel.Get(); break;
                default: return (long)UtilPublicStatus.E_POST_STATUS;
            }
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }

        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            // This follows the same pattern as the integer Get for the two string settings, and
            // strValue is assigned only when a case matches.
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
                    case SettingIdentifier.PageMediaSizeName: strValue = PageMediaSizeName.Get(); break;
                    case SettingIdentifier.JobInputBin: strValue = JobInputBin.Get(); break;
                default: return (long)UtilPublicStatus.E_POST_STATUS;
            }
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }

        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // The property's Set gets the caller's conflictManageFlag by value, together with the
            // stored ignore flag, so only UpdateConflictManageFlag can change the caller's flag.
            long stErr = (long)UtilPublicStatus.E_POST_STATUS;
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
            case SettingIdentifier.PageMediaSizeWidth: stErr = PageMediaSizeWidth.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
            case SettingIdentifier.PageMediaSizeHeight: stErr = PageMediaSizeHeight.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
            case SettingIdentifier.PageOrientation: stErr = PageOrientation.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
            case SettingIdentifier.PageResolutionX: stErr = PageResolutionX.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
            case SettingIdentifier.PageResolutionY: stErr = PageResolutionY.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
            case SettingIdentifier.DeviceBitsPerPixel: stErr = DeviceBitsPerPixel.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
            case SettingIdentifier.DriverBitsPerPixel: stErr = DriverBitsPerPixel.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
                default: return (long)UtilPublicStatus.E_POST_STATUS;
            }
            // The flag hook runs only on S_POST_SUCCESS. Any other status is returned as the
            // property reported it, and conflictManageFlag stays as passed in.
            if (stErr == (long)UtilPublicStatus.S_POST_SUCCESS)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            return stErr;
        }

        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // This follows the integer Set step for step, dispatching the two string settings
            // instead.
            long stErr = (long)UtilPublicStatus.E_POST_STATUS;
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
                case SettingIdentifier.PageMediaSizeName: stErr = PageMediaSizeName.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
                case SettingIdentifier.JobInputBin: stErr = JobInputBin.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget); break;
                default: return (long)UtilPublicStatus.E_POST_STATUS;
            }
            if (stErr == (long)UtilPublicStatus.S_POST_SUCCESS)
            {
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }
            return stErr;
        }

        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // Unlike Set, Check never calls UpdateConflictManageFlag: conflictManageFlag is taken
            // by value, and conflictedFlag goes straight to the property's Check.
            long stErr = (long)UtilPublicStatus.E_POST_STATUS;
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
                case SettingIdentifier.PageMediaSizeWidth: stErr = PageMediaSizeWidth.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                case SettingIdentifier.PageMediaSizeHeight: stErr = PageMediaSizeHeight.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                case SettingIdentifier.PageOrientation: stErr = PageOrientation.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                case SettingIdentifier.PageResolutionX: stErr = PageResolutionX.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                case SettingIdentifier.PageResolutionY: stErr = PageResolutionY.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                case SettingIdentifier.DeviceBitsPerPixel: stErr = DeviceBitsPerPixel.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                case SettingIdentifier.DriverBitsPerPixel: stErr = DriverBitsPerPixel.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                // An unhandled identifier returns before any property is consulted, so
                // conflictedFlag keeps the caller's value.
                default:
                    return (long)UtilPublicStatus.E_POST_STATUS;
            }
            // For a handled identifier, the property's own status is returned unchanged.
            return stErr;
        }

        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // This mirrors the integer Check for the two string settings, forwarding the stored
            // ignore flag the same way.
            long stErr = (long)UtilPublicStatus.E_POST_STATUS;
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
                case SettingIdentifier.PageMediaSizeName: stErr = PageMediaSizeName.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                case SettingIdentifier.JobInputBin: stErr = JobInputBin.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag); break;
                default:
                    return (long)UtilPublicStatus.E_POST_STATUS;
            }
            return stErr;
        }

        /// <summary>
        /// PrintTicket更新
        /// </summary>
        /// <param name="PrintTicket">XElement(OUT)</param>
        /// <returns>終了状態</returns>
        public override long Update(ref XElement PrintTicket)
        {
            // Properties are written back in the same order Initialize loaded them. PrintTicket is
            // passed by reference to each one, so a property may replace the element that the next
            // one receives.
            long stErr = (long)UtilPublicStatus.E_POST_STATUS;
            try
            {
                PropertyUtil.GetThrow(PageMediaSizeName.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(PageMediaSizeWidth.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(PageMediaSizeHeight.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(PageOrientation.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(JobInputBin.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(PageResolutionX.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(PageResolutionY.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(DeviceBitsPerPixel.Update(ref PrintTicket), ref stErr);
                PropertyUtil.GetThrow(DriverBitsPerPixel.Update(ref PrintTicket), ref stErr);
            }
            catch
            {
                // A throw stops the remaining updates and returns the status left in stErr, and
                // whatever earlier properties did to the ticket stays in place.
                return stErr;
            }
            
            // This is reached only when all nine updates returned without throwing.
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }

        /// <summary>
        /// 非推奨の設定を無視するかのフラグを更新する
        /// </summary>
        /// <param name="isIgnore">フラグ</param>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            // Only later Set and Check calls see the new value, since they read the field at call
            // time; settings already applied are not rechecked.
            m_bIgonoreNotRecommendConflict = isIgnore;
        }

        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            // This dispatches like Get but returns each property's default. Unhandled or string
            // identifiers give E_POST_STATUS and leave iValue untouched.
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
                case SettingIdentifier.PageMediaSizeWidth: iValue = PageMediaSizeWidth.GetDefault(); break;
                case SettingIdentifier.PageMediaSizeHeight: iValue = PageMediaSizeHeight.GetDefault(); break;
                case SettingIdentifier.PageOrientation: iValue = PageOrientation.GetDefault(); break;
                case SettingIdentifier.PageResolutionX: iValue = PageResolutionX.GetDefault(); break;
                case SettingIdentifier.PageResolutionY: iValue = PageResolutionY.GetDefault(); break;
                case SettingIdentifier.DeviceBitsPerPixel: iValue = DeviceBitsPerPixel.GetDefault(); break;
                case SettingIdentifier.DriverBitsPerPixel: iValue = DriverBitsPerPixel.GetDefault(); break;
                default: return (long)UtilPublicStatus.E_POST_STATUS;
            }
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }

        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            // This is the string counterpart of GetDefault and covers only PageMediaSizeName and
            // JobInputBin.
            switch (identifier)
            {
                // Printer From PublicProperty
                // ___________________________
                    case SettingIdentifier.PageMediaSizeName: strValue = PageMediaSizeName.GetDefault(); break;
                    case SettingIdentifier.JobInputBin: strValue = JobInputBin.GetDefault(); break;
                default: return (long)UtilPublicStatus.E_POST_STATUS;
            }
            return (long)UtilPublicStatus.S_POST_SUCCESS;
        }

        /// <summary>
        /// 設定された値に応じて、ConflictManageFlagを変更する。
        /// 設定フラグを更新させたい場合、このメソッドを変更すること
        /// </summary>
        /// <param name="identifier">項目識別</param>
        /// <param name="conflictManageFlag">[IN] : 設定フラグ格納構造 [Out] : 更新した設定フラグ</param>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
        }

        #endregion
    }
}
