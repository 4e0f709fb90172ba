/*
 * Holds a print ticket's timestamp settings as twenty-three property objects, nineteen integer and
 * four string, and routes each request to the one matching a SettingIdentifier. Initialize loads
 * them all from the PrintTicket and PrintCapabilities XML in a fixed sequence. Get, GetDefault,
 * Check and Set then read, test or change single values by identifier, and Update writes every
 * value back into the ticket in the same sequence. Callers own a shared conflict flag, a long bit
 * mask passed by reference, and Initialize and each successful Set recompute this feature's bits
 * in it. One stored boolean tells every property Check and Set whether to ignore not-recommended
 * combinations, and each identifier-based method returns 0x80000000 for an identifier outside its
 * switch.
 */
namespace SolriRix.PrintTicket
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    ///     타임스탬프 기능
    ///     <br />
    ///     namespace "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords"
    ///     <br />
    ///     본 기능의 속성은 원격 프린터에 의해 정의되지 않음
    ///     <br />
    ///     (윈도우 7 프린터 드라이버에서 정의 된 속성 임)
    /// </summary>
    internal class FeatureDocumentTimeStamp : FeatureProperty
    {
        /// <summary>
        ///     이 기능에서 관리 할 수있는 설정 목록.
        /// </summary>
        private HashSet<SettingIdentifier> ManageSettingList;

        #region 내부 특성 객체

        /// <summary>
        ///     타임스탬프 옵션.
        /// </summary>
        private IntegerProperty TimeStampFlag;

        /// <summary>
        ///     라이센스 파일 경로.
        /// </summary>
        private StringProperty TimeStampLicenseFilePath;

        /// <summary>
        ///     타임스탬프 서버 라이센스 SL.
        /// </summary>
        private IntegerProperty TimeStampLicenseSL;

        /// <summary>
        ///     라이센스 암호.
        /// </summary>
        private StringProperty TimeStampLicensePassword;

        /// <summary>
        ///     타임스탬프 서버 URL.
        /// </summary>
        private StringProperty TimeStampServerURL;

        /// <summary>
        ///     타임스탬프 타임아웃.
        /// </summary>
        private IntegerProperty TimeStampTimeOut;

        /// <summary>
        ///     프록시 서버 사용 여부.
        /// </summary>
        private IntegerProperty TimeStampProxy;

        /// <summary>
        ///     인증 정책
        /// </summary>
        private IntegerProperty TimeStampAuthenticationMode;

        /// <summary>
        ///     유효성 검사.
        /// </summary>
        private IntegerProperty TimeStampRevocationStatus;

        /// <summary>
        ///     로그 설정 끄기/켬 제어.
        /// </summary>
        private IntegerProperty TimeStampLogFlag;

        /// <summary>
        ///     로그 설정 파일 경로.
        /// </summary>
        private StringProperty TimeStampLogPath;

        /// <summary>
        ///     오류 문서 회피 사용 여부.
        /// </summary>
        private IntegerProperty TimeStampIgnoreError;

        /// <summary>
        ///     TSA 증명서 수신 조건.
        /// </summary>
        private IntegerProperty TimeStampCreationPolicy;

        /// <summary>
        ///     시간대(TimeZone) 사용 여부
        /// </summary>
        private IntegerProperty TimeStampTimeZone;

        /// <summary>
        ///     시간대(TimeZone) 차이
        /// </summary>
        private IntegerProperty TimeStampTimeZoneDifference;

        /// <summary>
        ///     내장할 문자열 종류.
        /// </summary>
        private IntegerProperty TimeStampImprintType;

        /// <summary>
        ///     문자열 투명도.
        /// </summary>
        private IntegerProperty TimeStampImprintTransparency;

        /// <summary>
        ///     내장할 페이지 위치.
        /// </summary>
        private IntegerProperty TimeStampImprintPage;

        /// <summary>
        ///     트임스템프를 찍을 X축 좌표
        /// </summary>
        private IntegerProperty TimeStampImprintPointX;

        /// <summary>
        ///     트임스템프를 찍을 Y축 좌표.
        /// </summary>
        private IntegerProperty TimeStampImprintPointY;

        /// <summary>
        ///     날짜 출력 포멧.
        /// </summary>
        private IntegerProperty TimeStampDateFormat;

        /// <summary>
        ///     시간 출력 포멧.
        /// </summary>
        private IntegerProperty TimeStampTimeFormat;

        /// <summary>
        ///     링크 사용 여부.
        /// </summary>
        private IntegerProperty TimeStampNeedLinkable;

        #endregion // 내부 특성 객체

        /// <summary>
        /// Passed unchanged into every property Check and Set call as the ignore-not-recommended
        /// switch. Initialize copies its bIgnore argument here and SetIgonoreNotRecommendConflict
        /// overwrites it, so whichever of those two ran last governs later checks. Before either
        /// runs it holds false, the default for a bool field.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        /// <summary>
        ///     기능 초기화.<br/>
        ///     리스트 초기화 작업을 수행함.
        /// </summary>
        public FeatureDocumentTimeStamp()
        {
            // The set ends up holding exactly the twenty-three identifiers that have a property
            // field below, one per field. IsManageThisSetting answers from it and Initialize walks
            // it to rebuild the conflict bits. An identifier added to the switches but not to this
            // set is reported as unmanaged and skipped by that walk.
            ManageSettingList = new HashSet<SettingIdentifier>();

            // Each field is declared by value kind, IntegerProperty or StringProperty, but built
            // as a concrete per-setting class. This class only dispatches to those objects; stored
            // values, defaults and acceptance checks all come from them.
            TimeStampFlag = new CTimeStampFlag();
            TimeStampLicenseFilePath = new CTimeStampLicenseFilePath();
            TimeStampLicenseSL = new CTimeStampLicenseSL();
            TimeStampLicensePassword = new CTimeStampLicensePassword();
            TimeStampServerURL = new CTimeStampServerURL();
            TimeStampTimeOut = new CTimeStampTimeOut();
            TimeStampProxy = new CTimeStampProxy();
            TimeStampAuthenticationMode = new CTimeStampAuthenticationMode();
            TimeStampRevocationStatus = new CTimeStampRevocationStatus();
            TimeStampLogFlag = new CTimeStampLogFlag();
            TimeStampLogPath = new CTimeStampLogPath();
            TimeStampIgnoreError = new CTimeStampIgnoreError();
            TimeStampCreationPolicy = new CTimeStampCreationPolicy();
            TimeStampTimeZone = new CTimeStampTimeZone();
            TimeStampTimeZoneDifference = new CTimeStampTimeZoneDifference();
            TimeStampImprintType = new CTimeStampImprintType();
            TimeStampImprintTransparency = new CTimeStampImprintTransparency();
            TimeStampImprintPage = new CTimeStampImprintPage();
            TimeStampImprintPointX = new CTimeStampImprintPointX();
            TimeStampImprintPointY = new CTimeStampImprintPointY();
            TimeStampDateFormat = new CTimeStampDateFormat();
            TimeStampTimeFormat = new CTimeStampTimeFormat();
            // Four settings are strings: the license file path, the license password, the server
            // URL and the log path. The remaining nineteen are integers, and the Get, GetDefault,
            // Set and Check overloads split along that same line.
            TimeStampNeedLinkable = new CTimeStampNeedLinkable();


            // 특성 초기화 순서
            // 특성간 종속 관계로, 순서가 영향을 줌.
            // 타임스탬프 사용여부 -> 라이센스 파일 -> 타임스탬프 서버 라이센스 SL
            ManageSettingList.Add(SettingIdentifier.TimeStampFlag);
            // The set is used only for membership. Adding an identifier twice would not change it,
            // and the conflict-flag loop in Initialize gets the same result whatever order the set
            // yields, because each update reads only stored values.
            ManageSettingList.Add(SettingIdentifier.TimeStampLicenseFilePath);
            ManageSettingList.Add(SettingIdentifier.TimeStampLicenseSL);
            ManageSettingList.Add(SettingIdentifier.TimeStampLicensePassword);
            ManageSettingList.Add(SettingIdentifier.TimeStampServerURL);
            ManageSettingList.Add(SettingIdentifier.TimeStampTimeOut);
            ManageSettingList.Add(SettingIdentifier.TimeStampProxy);
            ManageSettingList.Add(SettingIdentifier.TimeStampAuthenticationMode);
            ManageSettingList.Add(SettingIdentifier.TimeStampRevocationStatus);
            ManageSettingList.Add(SettingIdentifier.TimeStampLogFlag);
            ManageSettingList.Add(SettingIdentifier.TimeStampLogPath);
            ManageSettingList.Add(SettingIdentifier.TimeStampIgnoreError);
            ManageSettingList.Add(SettingIdentifier.TimeStampCreationPolicy);
            ManageSettingList.Add(SettingIdentifier.TimeStampTimeZone);
            ManageSettingList.Add(SettingIdentifier.TimeStampTimeZoneDifference);
            ManageSettingList.Add(SettingIdentifier.TimeStampImprintType);
            ManageSettingList.Add(SettingIdentifier.TimeStampImprintTransparency);
            ManageSettingList.Add(SettingIdentifier.TimeStampImprintPage);
            ManageSettingList.Add(SettingIdentifier.TimeStampImprintPointX);
            ManageSettingList.Add(SettingIdentifier.TimeStampImprintPointY);
            ManageSettingList.Add(SettingIdentifier.TimeStampDateFormat);
            ManageSettingList.Add(SettingIdentifier.TimeStampTimeFormat);
            // After this line the set has twenty-three entries, matching the nineteen integer
            // cases plus the four string cases in the dispatch methods below.
            ManageSettingList.Add(SettingIdentifier.TimeStampNeedLinkable);
        }


        #region Implement FeatureProperty Abstract Method

        /// <summary>
        ///     PrintTicket과 PrintCapabilities에서 사용 가능한 모든 설정에 대한 초기화 수행.
        /// </summary>
        /// <param name="PrintTicket">PrintTicket XML의 XElement.</param>
        /// <param name="PrintCapabilities">PrintCapabilities XML의 XElement.</param>
        /// <param name="bDefault" >true이면, PrintTicket에 설정이 작성되어있지 않아도 throw 대신 Default 값을 사용함.</param>
        /// <param name="bIgnore">유효하지 않은 값 설정 무시 여부 (합 충돌, 비추천 조합)</param>
        /// <param name="conflictManageFlag">관리하는 설정들간의 충돌 방지용 플래그</param>
        /// <returns>실행 중 오류 발생시 long형의 에러코드 반환.</returns>
        public override long Initialize(
            XElement PrintTicket,
            XElement PrintCapabilities,
            bool bDefault,
            bool bIgnore,
            ref long conflictManageFlag)
        {
            // 예외 처리.
            long result = 0x80000000L;

            // Stored before any property loads, so the same switch applies to later Check and Set
            // calls. It is kept even when a load below fails and the method returns early.
            m_bIgonoreNotRecommendConflict = bIgnore;

            // 초기화.
            try
            {
                // 위에서부터 순서대로 실행됨.
                PropertyUtil.GetThrow(TimeStampFlag.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                // The license path is read right after the flag and before the SL value, following
                // the dependency order noted in the constructor. New loads should keep to this
                // sequence. If any call here throws, the properties after it are not loaded.
                PropertyUtil.GetThrow(TimeStampLicenseFilePath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampLicenseSL.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampLicensePassword.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampServerURL.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampTimeOut.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampProxy.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampAuthenticationMode.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampRevocationStatus.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampLogFlag.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampLogPath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampIgnoreError.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampCreationPolicy.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampTimeZone.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                // Split over three lines only for width. It still runs immediately after TimeZone,
                // like the single-line calls around it.
                PropertyUtil.GetThrow(
                    TimeStampTimeZoneDifference.Initialize(PrintTicket, PrintCapabilities, bDefault),
                    ref result);
                PropertyUtil.GetThrow(TimeStampImprintType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(
                    TimeStampImprintTransparency.Initialize(PrintTicket, PrintCapabilities, bDefault),
                    ref result);
                PropertyUtil.GetThrow(TimeStampImprintPage.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(
                    TimeStampImprintPointX.Initialize(PrintTicket, PrintCapabilities, bDefault),
                    ref result);
                PropertyUtil.GetThrow(
                    TimeStampImprintPointY.Initialize(PrintTicket, PrintCapabilities, bDefault),
                    ref result);
                PropertyUtil.GetThrow(TimeStampDateFormat.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                PropertyUtil.GetThrow(TimeStampTimeFormat.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
                // This is the last load. Reaching the end of the try means all twenty-three
                // properties finished without an exception.
                PropertyUtil.GetThrow(
                    TimeStampNeedLinkable.Initialize(PrintTicket, PrintCapabilities, bDefault),
                    ref result);
            }
            catch
            {
                // Any exception from a load or from GetThrow lands here and returns result as it
                // stands: 0x80000000 unless GetThrow changed it through the ref argument. The
                // conflict flag stays exactly as the caller passed it, because the update loop
                // below is skipped.
                return result;
            }

            // 추가 : 초기화후 관리 설정 갱신.
            foreach (SettingIdentifier value in ManageSettingList)
            {
                // Runs once per managed identifier, twenty-three calls, though only the
                // TimeStampFlag and TimeStampImprintType entries change any bit. Example: a loaded
                // flag of Enable with imprint type TimeStamp ends with both
                // BIT_FLAG_TIMESTAMPFLAG_ON and BIT_FLAG_TIMESTAMP_VISIBLE_SIGN set, whichever
                // entry is visited first.
                UpdateConflictManageFlag(value, ref conflictManageFlag);
            }

            // 정상처리.
            return 0L;
        }

        /// <summary>
        ///     지원 기능 식별.
        /// </summary>
        /// <param name="identifier">설정 식별자.</param>
        /// <returns>지원 여부 반환. 지원하면 true.</returns>
        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {
            // True exactly for the identifiers added in the constructor. It does not say whether a
            // setting is integer or string; that shows only in which overload's switch accepts the
            // identifier.
            return ManageSettingList.Contains(identifier);
        }

        #region Usable Get

        /// <summary>
        ///     설정 값 반환 (Integer 형) .
        /// </summary>
        /// <param name="identifier">설정 이름</param>
        /// <param name="iValue">반환할 저장 공간</param>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {
            // Only integer settings are listed. A string identifier such as TimeStampServerURL
            // falls to default and returns 0x80000000, leaving iValue as the caller passed it.
            switch (identifier)
            {
                case SettingIdentifier.TimeStampFlag:
                    iValue = TimeStampFlag.Get();
                    break;
                case SettingIdentifier.TimeStampLicenseSL:
                    iValue = TimeStampLicenseSL.Get();
                    break;
                case SettingIdentifier.TimeStampTimeOut:
                    iValue = TimeStampTimeOut.Get();
                    break;
                case SettingIdentifier.TimeStampProxy:
                    iValue = TimeStampProxy.Get();
                    break;
                case SettingIdentifier.TimeStampAuthenticationMode:
                    iValue = TimeStampAuthenticationMode.Get();
                    break;
                case SettingIdentifier.TimeStampRevocationStatus:
                    iValue = TimeStampRevocationStatus.Get();
                    break;
                case SettingIdentifier.TimeStampLogFlag:
                    iValue = TimeStampLogFlag.Get();
                    break;
                case SettingIdentifier.TimeStampIgnoreError:
                    iValue = TimeStampIgnoreError.Get();
                    break;
                case SettingIdentifier.TimeStampCreationPolicy:
                    iValue = TimeStampCreationPolicy.Get();
                    break;
                case SettingIdentifier.TimeStampTimeZone:
                    iValue = TimeStampTimeZone.Get();
                    break;
                case SettingIdentifier.TimeStampTimeZoneDifference:
                    iValue = TimeStampTimeZoneDifference.Get();
                    break;
                case SettingIdentifier.TimeStampImprintType:
                    iValue = TimeStampImprintType.Get();
                    break;
                case SettingIdentifier.TimeStampImprintTransparency:
                    iValue = TimeStampImprintTransparency.Get();
                    break;
                case SettingIdentifier.TimeStampImprintPage:
                    iValue = TimeStampImprintPage.Get();
                    break;
                case SettingIdentifier.TimeStampImprintPointX:
                    iValue = TimeStampImprintPointX.Get();
                    break;
                case SettingIdentifier.TimeStampImprintPointY:
                    iValue = TimeStampImprintPointY.Get();
                    break;
                case SettingIdentifier.TimeStampDateFormat:
                    iValue = TimeStampDateFormat.Get();
                    break;
                case SettingIdentifier.TimeStampTimeFormat:
                    iValue = TimeStampTimeFormat.Get();
                    break;
                case SettingIdentifier.TimeStampNeedLinkable:
                    iValue = TimeStampNeedLinkable.Get();
                    break;
                default:
                    // Identifiers from other features also land here, so a caller cannot tell a
                    // string identifier from a foreign one by this code alone.
                    return 0x80000000L;
            }

            // Reached only after a matching case has assigned iValue.
            return 0L;
        }

        /// <summary>
        ///     설정 값 반환 (String 형) .
        /// </summary>
        /// <param name="identifier">설정 이름</param>
        /// <param name="strValue">반환할 저장 공간</param>
        public override long Get(SettingIdentifier identifier, ref string strValue)
        {
            // Mirror of the integer overload for the four string settings. Any integer identifier
            // takes the default branch and leaves strValue untouched.
            switch (identifier)
            {
                case SettingIdentifier.TimeStampLicenseFilePath:
                    strValue = TimeStampLicenseFilePath.Get();
                    break;
                case SettingIdentifier.TimeStampLicensePassword:
                    strValue = TimeStampLicensePassword.Get();
                    break;
                case SettingIdentifier.TimeStampServerURL:
                    strValue = TimeStampServerURL.Get();
                    break;
                case SettingIdentifier.TimeStampLogPath:
                    strValue = TimeStampLogPath.Get();
                    break;
                default:
                    return 0x80000000L;
            }

            return 0L;
        }

        #endregion

        #region Usable Set

        /// <summary>
        ///     설정 값 변경 (Integer 형) .
        /// </summary>
        /// <param name="identifier">설정 이름</param>
        /// <param name="iValue">설정할 값.</param>
        /// <param name="conflictManageFlag">충돌 방지용 관리 플래그</param>
        /// <param name="checkTarget">체크 대상.</param>
        /// <returns>실행 중 오류 발생시 long형의 에러코드 반환.</returns>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // Placeholder failure code. Every case overwrites it with the property's own result
            // and default returns before it is read, so the value tested below always comes from a
            // property Set.
            long result = 0x80000000L;

            // 적절한 설정 항목의 Set 호출.
            switch (identifier)
            {
                case SettingIdentifier.TimeStampFlag:
                    // conflictManageFlag is passed by value, so the property checks against the
                    // flag as it stood before this change. The flag is rewritten only below, after
                    // the property reports success.
                    result = TimeStampFlag.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampLicenseSL:
                    result = TimeStampLicenseSL.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampTimeOut:
                    result = TimeStampTimeOut.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampProxy:
                    result = TimeStampProxy.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampAuthenticationMode:
                    result = TimeStampAuthenticationMode.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampRevocationStatus:
                    result = TimeStampRevocationStatus.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampLogFlag:
                    result = TimeStampLogFlag.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampIgnoreError:
                    result = TimeStampIgnoreError.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampCreationPolicy:
                    result = TimeStampCreationPolicy.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampTimeZone:
                    result = TimeStampTimeZone.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampTimeZoneDifference:
                    result = TimeStampTimeZoneDifference.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampImprintType:
                    // Success here rebuilds the visible-sign bit in UpdateConflictManageFlag.
                    // Success for TimeStampFlag at the top of the switch rebuilds both of this
                    // feature's bits.
                    result = TimeStampImprintType.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampImprintTransparency:
                    result = TimeStampImprintTransparency.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampImprintPage:
                    result = TimeStampImprintPage.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampImprintPointX:
                    result = TimeStampImprintPointX.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampImprintPointY:
                    result = TimeStampImprintPointY.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampDateFormat:
                    result = TimeStampDateFormat.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampTimeFormat:
                    result = TimeStampTimeFormat.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampNeedLinkable:
                    result = TimeStampNeedLinkable.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    // An unknown identifier returns without touching conflictManageFlag or any
                    // property.
                    return 0x80000000L;
            }

            // 성공했으면 플래그 갱신!!
            if (result == 0L)
            {
                // Only a zero result reaches the helper; any non-zero result leaves the flag as it
                // came in. Example: a successful Set of TimeStampFlag to Enable turns on
                // BIT_FLAG_TIMESTAMPFLAG_ON. If TimeStampImprintType already holds DigitalSig, the
                // visible-sign bit comes on in the same call.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            // 반환
            return result;
        }

        /// <summary>
        ///     설정 값 변경 (String 형) .
        /// </summary>
        /// <param name="identifier">설정 이름</param>
        /// <param name="strValue">설정할 값.</param>
        /// <param name="conflictManageFlag">충돌 방지용 관리 플래그</param>
        /// <param name="checkTarget">체크 대상.</param>
        /// <returns>실행 중 오류 발생시 long형의 에러코드 반환.</returns>
        public override long Set(SettingIdentifier identifier, string strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // Same placeholder as the integer Set. It is always replaced by a property result
            // before the zero test below.
            long result = 0x80000000L;

            // 적절한 설정 항목의 Set 호출.
            switch (identifier)
            {
                case SettingIdentifier.TimeStampLicenseFilePath:
                    // The caller's string is forwarded as given. Any handling of null or empty
                    // input is left to the property's Set.
                    result = TimeStampLicenseFilePath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampLicensePassword:
                    result = TimeStampLicensePassword.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampServerURL:
                    result = TimeStampServerURL.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.TimeStampLogPath:
                    result = TimeStampLogPath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    // A string call with an integer identifier such as TimeStampFlag ends here
                    // with 0x80000000 and changes nothing.
                    return 0x80000000L;
            }

            // 성공했으면 플래그 갱신!!
            if (result == 0L)
            {
                // For the four string identifiers the helper matches neither of its branches, so
                // this call leaves the flag as it was. A string setting can only affect the flag
                // once the helper gains a branch for it.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            // 반환
            return result;
        }

        #endregion

        #region Usable Check

        /// <summary>
        ///     적용 가능 여부 확인 (Integer 형) .
        /// </summary>
        /// <param name="identifier">설정 이름</param>
        /// <param name="iValue">설정할 값.</param>
        /// <param name="checkTarget">체크 대상.</param>
        /// <param name="conflictManageFlag">충돌 방지용 관리 플래그</param>
        /// <param name="conflictedFlag">변경 불가능한 설정 플래그</param>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // Check only asks the property whether iValue would be accepted. Unlike Set, it never
            // stores the value and never rewrites conflictManageFlag. conflictedFlag goes by
            // reference so the property can mark bits in it.
            long result;

            switch (identifier)
            {
                case SettingIdentifier.TimeStampFlag:
                    // The ignore switch is the stored field, not a parameter. Check and Set
                    // therefore judge not-recommended combinations the same way for as long as
                    // that field is unchanged.
                    result = TimeStampFlag.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampLicenseSL:
                    result = TimeStampLicenseSL.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampTimeOut:
                    result = TimeStampTimeOut.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampProxy:
                    result = TimeStampProxy.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampAuthenticationMode:
                    result = TimeStampAuthenticationMode.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampRevocationStatus:
                    result = TimeStampRevocationStatus.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampLogFlag:
                    result = TimeStampLogFlag.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampIgnoreError:
                    result = TimeStampIgnoreError.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampCreationPolicy:
                    result = TimeStampCreationPolicy.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampTimeZone:
                    result = TimeStampTimeZone.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampTimeZoneDifference:
                    result = TimeStampTimeZoneDifference.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampImprintType:
                    result = TimeStampImprintType.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampImprintTransparency:
                    result = TimeStampImprintTransparency.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampImprintPage:
                    result = TimeStampImprintPage.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampImprintPointX:
                    result = TimeStampImprintPointX.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampImprintPointY:
                    result = TimeStampImprintPointY.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampDateFormat:
                    result = TimeStampDateFormat.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampTimeFormat:
                    result = TimeStampTimeFormat.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampNeedLinkable:
                    result = TimeStampNeedLinkable.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                default:
                    // An unsupported identifier returns before reaching the property layer, so
                    // conflictedFlag is not modified.
                    return 0x80000000L;
            }

            // The property's code is returned as is, whether it signals success or failure.
            return result;
        }

        /// <summary>
        ///    적용 가능 여부 확인 (String 형) .
        /// </summary>
        /// <param name="identifier">설정 이름</param>
        /// <param name="strValue">설정할 값.</param>
        /// <param name="checkTarget">체크 대상.</param>
        /// <param name="conflictManageFlag">충돌 방지용 관리 플래그</param>
        /// <param name="conflictedFlag">변경 불가능한 설정 플래그</param>
        public override long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // Same contract as the integer Check, for the four string settings. conflictManageFlag
            // is read-only here as well.
            long result;

            switch (identifier)
            {
                case SettingIdentifier.TimeStampLicenseFilePath:
                    result = TimeStampLicenseFilePath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampLicensePassword:
                    result = TimeStampLicensePassword.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampServerURL:
                    result = TimeStampServerURL.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.TimeStampLogPath:
                    result = TimeStampLogPath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                default:
                    // An integer identifier sent with a string returns here, with conflictedFlag
                    // left as passed.
                    return 0x80000000L;
            }

            return result;
        }

        #endregion

        /// <summary>
        ///     PrintTicket에 기능 특성을 사용하여 설정 작성.
        /// </summary>
        /// <param name="PrintTicket">PrintTicket XML의 XElement.</param>
        /// <returns>실행 중 오류 발생시 long형의 에러코드 반환.</returns>
        public override long Update(ref XElement PrintTicket)
        {
            // 예외 처리.
            long result = 0x80000000L;

            // ReSharper disable EmptyGeneralCatchClause
            // 이 함수에선 try catch 로 예러 처리함
            try
            {
                // 위에서부터 순서대로 실행됨.
                PropertyUtil.GetThrow(TimeStampFlag.Update(ref PrintTicket), ref result);
                // Values are written back in the same order Initialize loads them. Because the ref
                // is forwarded, a property that replaces the PrintTicket element passes the new
                // reference on to the following properties and back to the caller.
                PropertyUtil.GetThrow(TimeStampLicenseFilePath.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampLicenseSL.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampLicensePassword.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampServerURL.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampTimeOut.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampProxy.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampAuthenticationMode.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampRevocationStatus.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampLogFlag.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampLogPath.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampIgnoreError.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampCreationPolicy.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampTimeZone.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampTimeZoneDifference.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampImprintType.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampImprintTransparency.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampImprintPage.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampImprintPointX.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampImprintPointY.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampDateFormat.Update(ref PrintTicket), ref result);
                PropertyUtil.GetThrow(TimeStampTimeFormat.Update(ref PrintTicket), ref result);
                // When this last write returns without an exception, all twenty-three properties
                // have written into the ticket.
                PropertyUtil.GetThrow(TimeStampNeedLinkable.Update(ref PrintTicket), ref result);
            }
            catch
            {
                // On an exception the remaining properties are not written, but the caller's
                // PrintTicket may already carry the earlier properties' changes, since each wrote
                // through the same reference. result is 0x80000000 unless GetThrow set it. Update
                // never touches the conflict flag.
                return result;
            }
            // ReSharper restore EmptyGeneralCatchClause

            // 정상 처리.
            return 0L;
        }

        /// <summary>
        /// Changes the ignore switch without reloading any property. The new value takes effect on
        /// the next Check or Set, and a later Initialize replaces it with its own bIgnore argument.
        /// </summary>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// Reads each property's default rather than its current value, using the same integer
        /// identifiers as the integer Get.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            // An unmatched identifier returns 0x80000000 and leaves iValue as passed; string
            // identifiers land there too.
            switch (identifier)
            {
                case SettingIdentifier.TimeStampFlag:
                    iValue = TimeStampFlag.GetDefault();
                    break;
                case SettingIdentifier.TimeStampLicenseSL:
                    iValue = TimeStampLicenseSL.GetDefault();
                    break;
                case SettingIdentifier.TimeStampTimeOut:
                    iValue = TimeStampTimeOut.GetDefault();
                    break;
                case SettingIdentifier.TimeStampProxy:
                    iValue = TimeStampProxy.GetDefault();
                    break;
                case SettingIdentifier.TimeStampAuthenticationMode:
                    iValue = TimeStampAuthenticationMode.GetDefault();
                    break;
                case SettingIdentifier.TimeStampRevocationStatus:
                    iValue = TimeStampRevocationStatus.GetDefault();
                    break;
                case SettingIdentifier.TimeStampLogFlag:
                    iValue = TimeStampLogFlag.GetDefault();
                    break;
                case SettingIdentifier.TimeStampIgnoreError:
                    iValue = TimeStampIgnoreError.GetDefault();
                    break;
                case SettingIdentifier.TimeStampCreationPolicy:
                    iValue = TimeStampCreationPolicy.GetDefault();
                    break;
                case SettingIdentifier.TimeStampTimeZone:
                    iValue = TimeStampTimeZone.GetDefault();
                    break;
                case SettingIdentifier.TimeStampTimeZoneDifference:
                    iValue = TimeStampTimeZoneDifference.GetDefault();
                    break;
                case SettingIdentifier.TimeStampImprintType:
                    iValue = TimeStampImprintType.GetDefault();
                    break;
                case SettingIdentifier.TimeStampImprintTransparency:
                    iValue = TimeStampImprintTransparency.GetDefault();
                    break;
                case SettingIdentifier.TimeStampImprintPage:
                    iValue = TimeStampImprintPage.GetDefault();
                    break;
                case SettingIdentifier.TimeStampImprintPointX:
                    iValue = TimeStampImprintPointX.GetDefault();
                    break;
                case SettingIdentifier.TimeStampImprintPointY:
                    iValue = TimeStampImprintPointY.GetDefault();
                    break;
                case SettingIdentifier.TimeStampDateFormat:
                    iValue = TimeStampDateFormat.GetDefault();
                    break;
                case SettingIdentifier.TimeStampTimeFormat:
                    iValue = TimeStampTimeFormat.GetDefault();
                    break;
                case SettingIdentifier.TimeStampNeedLinkable:
                    iValue = TimeStampNeedLinkable.GetDefault();
                    break;
                default:
                    return 0x80000000L;
            }

            return 0L;
        }

        /// <summary>
        /// String counterpart of GetDefault for the four string settings. Any integer identifier
        /// returns 0x80000000 with strValue unchanged.
        /// </summary>
        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            switch (identifier)
            {
                case SettingIdentifier.TimeStampLicenseFilePath:
                    strValue = TimeStampLicenseFilePath.GetDefault();
                    break;
                case SettingIdentifier.TimeStampLicensePassword:
                    strValue = TimeStampLicensePassword.GetDefault();
                    break;
                case SettingIdentifier.TimeStampServerURL:
                    strValue = TimeStampServerURL.GetDefault();
                    break;
                case SettingIdentifier.TimeStampLogPath:
                    strValue = TimeStampLogPath.GetDefault();
                    break;
                default:
                    return 0x80000000L;
            }

            return 0L;
        }

        #endregion // FeatureProperty abstract method override


        /// <summary>
        /// Recomputes this feature's bits in the shared conflict flag from the values currently
        /// held. Only TimeStampFlag and TimeStampImprintType own bits here, the imprint bit only
        /// while the stamp is enabled; any other identifier leaves the flag unchanged. Other
        /// features read these bits in their own Check and Set calls, so a value change that skips
        /// this call leaves them checking against a stale state.
        /// </summary>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            // The clear-then-or pattern touches only this feature's bit, so bits owned by other
            // features pass through unchanged.
            if (identifier == SettingIdentifier.TimeStampFlag)
            {
                // Clearing first means a bit that was on turns off once the stored flag is no
                // longer Enable. Two calls with the same stored value give the same mask.
                conflictManageFlag = conflictManageFlag & ~(TORNERIAConflict.BIT_FLAG_TIMESTAMPFLAG_ON);

                // Reads the stored value, not the value a caller just tried. The helper must
                // therefore run after the property's Set has succeeded, which is the order Set
                // uses.
                int index = TimeStampFlag.Get();

                // Only the Enable member turns the bit on; any other stored value leaves it
                // cleared.
                if (index == (int)CTimeStampFlag.Type.Enable)
                {
                    conflictManageFlag = conflictManageFlag | TORNERIAConflict.BIT_FLAG_TIMESTAMPFLAG_ON;
                }
            }
            // The imprint bit follows the flag too, so it is recomputed when either changes.
            if (identifier == SettingIdentifier.TimeStampFlag || identifier == SettingIdentifier.TimeStampImprintType)
            {
                // Cleared first so that switching the imprint type from DigitalSig to a type with
                // no case below, or disabling the stamp, turns the visible-sign bit off.
                conflictManageFlag = conflictManageFlag & ~(TORNERIAConflict.BIT_FLAG_TIMESTAMP_VISIBLE_SIGN);

                // Uses the stored imprint type, like the flag branch above; with the stamp
                // disabled no imprint type sets the bit.
                int index = (TimeStampFlag.Get() == (int)CTimeStampFlag.Type.Enable) ? TimeStampImprintType.Get() : 0;

                // When the stamp is off, index is 0, which sets the bit only if 0 equals
                // DigitalSig or TimeStamp in CTimeStampImprintType.Type. Example: flag Enable with
                // type TimeStamp sets the bit, while flag Enable with a type that has no case
                // leaves it cleared.
                switch (index)
                {
                    // DigitalSig and TimeStamp set the same single bit, so the mask alone cannot
                    // tell those two types apart.
                    case (int)CTimeStampImprintType.Type.DigitalSig:
                        conflictManageFlag = conflictManageFlag | TORNERIAConflict.BIT_FLAG_TIMESTAMP_VISIBLE_SIGN;
                        break;
                    case (int)CTimeStampImprintType.Type.TimeStamp:
                        conflictManageFlag = conflictManageFlag | TORNERIAConflict.BIT_FLAG_TIMESTAMP_VISIBLE_SIGN;
                        break;
                }
            }
        }
    }
}
