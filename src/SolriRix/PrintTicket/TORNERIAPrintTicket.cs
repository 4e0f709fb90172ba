/*
 * Keeps print-ticket objects in a process-wide registry keyed by GUID strings, and exposes them
 * through static wrappers that look an instance up and forward the call. Each instance parses a
 * print ticket and a capabilities document from streams and builds a media-size list from the
 * capabilities. It then hands both documents to seventeen feature handlers that own the individual
 * settings. Reads, writes, checks and defaults go to the first handler whose IsManageThisSetting
 * accepts the identifier. Writes add conflict bits to one shared field, which is translated into
 * reported flags on request. Initialize must succeed first, because the instance methods that
 * read, write, check or save return 0x80000001 until it does; Save then has each handler write
 * back into the ticket and serializes it.
 */
#region using
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Reflection;
using System.Collections.Concurrent;
#endregion using

namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Each instance holds one loaded ticket, the media sizes read from its capabilities, the
    /// seventeen feature handlers and the conflict state they share. Instances are either
    /// registered through SolriRix_Create and reached by their GUID key, or constructed directly
    /// and driven through the instance methods. Initialize, Set and SetPageMediaSize pass
    /// m_conflictManageFlag to the handlers by reference, so all handlers write into the same bit
    /// field.
    /// </summary>
    public class TORNERIAPrintTicket
    {
        #region メンバ
        // プリントチケット
        private XElement m_XMLPrintTicket;
        // デフォルトの用紙サイズリスト
        private List<SkyPageMediaSize> m_PageMediaSizeList;

        // 各クラス
        FeatureProperty DocumentCommand;
        /// <summary>
        /// This handler, the one above it and those below are all typed as FeatureProperty; they
        /// differ only in the concrete class the constructor assigns. Their declaration order is
        /// the order used for dispatch, for handler initialization and for Update.
        /// </summary>
        FeatureProperty DocumentDriverBehavior;
        FeatureProperty DocumentInfo;
        FeatureProperty DocumentInitialInfo;
        FeatureProperty DocumentOutputImage;
        FeatureProperty DocumentOutputInfo;
        FeatureProperty DocumentPostProcessing;
        FeatureProperty DocumentReserved;
        FeatureProperty DocumentSecurity;
        FeatureProperty DocumentStandard;
        FeatureProperty DocumentTimeStamp;
        FeatureProperty PageCompression;
        FeatureProperty PageFont;
        FeatureProperty PageInformation;
        FeatureProperty PageLink;
        FeatureProperty PageWatermark;
        FeatureProperty Public;

        // デフォルトを使用するか
        private bool m_defaultFlag;
        // 排他対象の機能コードリストを管理するフラグ
        private long m_conflictManageFlag;
        // 非推奨からの競合を無視する場合true
        private bool m_bIgonoreNotRecommendConflict;
        // 初期化状態
        private bool m_bInitialized;

        /// <summary>プリントチケット管理用コンテナ</summary>
        private static ConcurrentDictionary<string, TORNERIAPrintTicket> hash = new ConcurrentDictionary<string, TORNERIAPrintTicket>();
        #endregion

        #region Public
        /// <summary>識別文字列用のユニークなIDを取得する</summary>
        /// <param name="str">[OUT]識別文字列</param>
        public static void SOLRIRIX_GetIdentiferString(ref string str)
        {
            // Returns a fresh GUID through str in its default string form, with hyphens between
            // the hex groups. The string is not added to hash, so the SolriRix_ wrappers find no
            // instance under it.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");

            try
            {
                // Guid.NewGuid never returns Guid.Empty in practice, so the error branch is not
                // expected to run. Unlike SolriRix_Create, nothing is registered.
                Guid uiid = Guid.NewGuid();
                if (uiid != Guid.Empty)
                {
                    str = uiid.ToString();
                }
                else
                {
                    Log.ERROR("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "NewGuid Error");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; str keeps the caller's value and there is
                // no return code, so the caller can only tell from str whether it worked.
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        /// TORNERIAPrintTicketのインスタンス作成を行い、コンテナに登録まで行う。
        /// </summary>
        /// <param name="str">[out] 登録した識別文字列</param>
        /// <returns>0:成功, 0以外:失敗</returns>
        public static long SolriRix_Create(ref string str)
        {
            // Registers a new, uninitialized instance under a fresh GUID string and returns that
            // key through str. SolriRix_Initialize must run with the key before values are set or
            // saved. The static hash keeps the instance reachable until SolriRix_Delete removes
            // it.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            // -1 is the wrapper-level failure code, distinct from the 0x800000xx codes returned by
            // the instance methods.
            long ret = -1;

            try
            {
                // The key stored in hash is the GUID's default string, and the same string is
                // handed back, so callers must pass it back unchanged for every later lookup.
                Guid uiid = Guid.NewGuid();
                // A Guid.Empty result falls through with ret still -1 and str untouched.
                if (uiid != Guid.Empty)
                {
                    // 作成可能か？
                    if (hash.TryAdd(uiid.ToString(), new TORNERIAPrintTicket()))
                    {
                        // str is assigned only after TryAdd has stored the instance, so a caller
                        // never receives a key that is not registered.
                        ret = 0;
                        str = uiid.ToString();
                        Log.INFO("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "TryAdd OK {0}", str);
                    }
                    else
                    {
                        Log.INFO("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "TryAdd NG {0} is exist", str);
                    }

                }
            }
            catch (Exception ex)
            {
                // The catch returns before the END trace, with ret still -1.
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
                return ret;
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>プリントチケットを指定された値に指定された機能を設定する</summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="identifier">[IN]項目識別子(0～)</param>
        /// <param name="iValue">[IN]指定する値（整数値）</param> 
        /// <param name="checkTarget">[IN]チェック対象</param> 
        /// <returns>0:成功, 0以外:失敗</returns>
        public static long SolriRix_SetValue(string str, SettingIdentifier identifier, int iValue, CheckTarget checkTarget)
        {
            // Looks the instance up by key and forwards to the integer Set overload with the
            // caller's CheckTarget. For an unknown key TryGetValue leaves p null, so p.Set throws
            // NullReferenceException; the catch logs it and -1 is returned.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            long ret = -1;

            try
            {
                TORNERIAPrintTicket p;
                // The bool result of TryGetValue is not tested; a missing key surfaces as the
                // exception on the next line.
                hash.TryGetValue(str, out p);
                long notSelectFlag = 0;
                // The conflict flags this Set produces are discarded; use
                // SolriRix_ValidateConflict to read them.
                ret = p.Set(identifier, iValue, ref notSelectFlag, checkTarget);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>プリントチケットを指定された値に指定された機能を設定する</summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="identifier">[IN]項目識別子(0～)</param>
        /// <param name="strValue">[IN]指定する値（文字列）</param> 
        /// <param name="checkTarget">[IN]チェック対象</param> 
        /// <returns>成功:0, 失敗:0以外</returns>
        public static long SolriRix_SetString(string str, SettingIdentifier identifier, string strValue, CheckTarget checkTarget)
        {
            // String counterpart of SolriRix_SetValue: the same lookup, the same -1 on an unknown
            // key, and the Set call receives the caller's CheckTarget unchanged.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            TORNERIAPrintTicket p;
            long ret = -1;

            try
            {
                hash.TryGetValue(str, out p);
                long notSelectFlag = 0;
                // notSelectFlag is a local, so the conflict bits Set writes into it do not reach
                // the caller.
                ret = p.Set(identifier, strValue, ref notSelectFlag, checkTarget);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>指定した機能の設定値を取得する</summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="identifier">[IN]項目識別子(0～)</param>
        /// <param name="iValue">[OUT]指定する機能の設定値（整数値）</param> 
        /// <returns>0:成功, 0以外:失敗</returns>
        public static long SolriRix_GetValue(string str, SettingIdentifier identifier, ref int iValue)
        {
            // Returns the result of the instance Get, 0 on success. When the key is unknown, or
            // the instance is not initialized, iValue keeps the value the caller passed in.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            TORNERIAPrintTicket p;
            long ret = -1;

            try
            {
                hash.TryGetValue(str, out p);
                // Get returns 0x80000000 for an identifier that no handler manages, and 0x80000001
                // before initialization.
                ret = p.Get(identifier, ref iValue);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>指定した機能の設定値を取得する</summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="identifier">[IN]項目識別子(0～)</param>
        /// <param name="strValue">[OUT]指定する機能の設定値（文字列）</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public static long SolriRix_GetString(string str, SettingIdentifier identifier, ref string strValue)
        {
            // String form of SolriRix_GetValue. An identifier that no handler manages returns
            // 0x80000000 and leaves strValue as the caller passed it.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            TORNERIAPrintTicket p;
            long ret = -1;

            try
            {
                hash.TryGetValue(str, out p);
                ret = p.Get(identifier, ref strValue);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>設定する値がプリントチケットに設定できるかチェックする</summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="identifier">[IN]項目識別子(0～)(SettingIdentifier)</param>
        /// <param name="iValue">[IN]指定する値（整数値）</param> 
        /// <param name="conflict">[OUT]矛盾状態</param>
        /// <returns>0:競合無し, 0以外:競合有りまたはエラー</returns>
        public static long SolriRix_CheckValue(string str, SettingIdentifier identifier, int iValue, ref long conflict)
        {
            // Always checks against CheckTarget.All, unlike SolriRix_SetValue, which lets the
            // caller choose the target. The instance Check passes the held conflict field to the
            // handler by value, so this call reads the conflict state without storing into it.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");

            TORNERIAPrintTicket p;
            long ret = -1;

            try
            {
                hash.TryGetValue(str, out p);
                // conflict is passed by reference to the handler, which reports the conflicting
                // items through it.
                ret = p.Check(identifier, iValue, CheckTarget.All, ref conflict);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>設定する値がプリントチケットに設定できるかチェックする</summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="identifier">[IN]項目識別子(0～)(SettingIdentifier)</param>
        /// <param name="strValue">[IN]指定する値（文字列）</param> 
        /// <param name="conflict">[OUT]矛盾状態</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public static long SolriRix_CheckString(string str, SettingIdentifier identifier, string strValue, ref long conflict)
        {
            // String form of SolriRix_CheckValue, also fixed to CheckTarget.All and also leaving
            // the held conflict field unchanged.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");

            TORNERIAPrintTicket p;
            long ret = -1;

            try
            {
                hash.TryGetValue(str, out p);
                ret = p.Check(identifier, strValue, CheckTarget.All, ref conflict);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>プリントチケット全体の矛盾を検査する</summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="conflictedFlag">[out]矛盾している項目の識別フラグ</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public static long SolriRix_ValidateConflict(string str, ref long conflictedFlag)
        {
            // Runs the whole-ticket conflict scan of the instance. conflictedFlag receives the
            // merged conflict bits when no non-conflict error stops the scan;
            // ForceChangeConflictFlag is then applied to it in either case.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            TORNERIAPrintTicket p;
            long ret = -1;

            try
            {
                hash.TryGetValue(str, out p);
                ret = p.ValidateConflict(ref conflictedFlag);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>
        /// TORNERIAPrintTicketのインスタンス破棄を行い、コンテナから削除する。
        /// </summary>
        /// <param name="str">[in] 破棄する識別文字列</param>
        public static void SolriRix_Delete(string str)
        {
            // Removes the key from hash. For an unknown key TryRemove returns false and nothing
            // else happens. Once the removed instance is collected, its finalizer clears the
            // ticket XML.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");

            try
            {
                TORNERIAPrintTicket p;
                hash.TryRemove(str, out p);
                // Nulling the local affects only this method's variable; anyone else holding the
                // instance keeps it alive.
                p = null;
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
        }

        /// <summary>
        ///プリントチケットの内容を保存する
        /// </summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="PrintTicketStream">プリントチケットの出力先</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public static long SolriRix_Save(string str, ref Stream PrintTicketStream)
        {
            // Forwards to the instance Save. The stream is passed by reference, but the shown Save
            // only writes into it and never replaces the caller's variable.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            long ret = -1;

            try
            {
                TORNERIAPrintTicket p;
                hash.TryGetValue(str, out p);
                // On an uninitialized instance Save returns 0x80000001 and nothing is written to
                // the stream.
                ret = p.Save(ref PrintTicketStream);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        /// <summary>
        /// プリントチケットとcapabilitiesから、新しいプリントチケットを作成する
        /// </summary>
        /// <param name="str">TORNERIAPrintTicketの識別文字列</param>
        /// <param name="PrintTicketStream">利用するプリントチケットファイル</param>
        /// <param name="PrintCapabilitiesStream">Capabilitiesファイル</param>
        /// <param name="bDefaultFlag">欠如している情報を補完する場合true</param>
        /// <param name="notSelectFlag">排他対象の機能コードリスト（Enum(SAP_FLAGS_NOTSELECT)）</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public static long SolriRix_Initialize(string str, Stream PrintTicketStream, Stream PrintCapabilitiesStream, bool bDefaultFlag, ref long notSelectFlag)
        {
            // Must be the first call after SolriRix_Create. notSelectFlag receives the translated
            // conflict bits only when the whole initialization, including the re-validation of
            // every setting, succeeds.
            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "START");
            long ret = -1;

            try
            {
                TORNERIAPrintTicket p;
                hash.TryGetValue(str, out p);
                // Defaults and the initialized flag follow bDefaultFlag and a full, non-import
                // load, as set out in InitializePrintTicket.
                ret = p.Initialize(PrintTicketStream, PrintCapabilitiesStream, bDefaultFlag, ref notSelectFlag);
            }
            catch (Exception ex)
            {
                Log.FATAL("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "catch:{0}", ex.Message.ToString());
            }

            Log.TRACE("TORNERIAPrintTicket", MethodBase.GetCurrentMethod().Name, "END");
            return ret;
        }

        #endregion

        /// <summary>デストラクタ</summary>
        ~TORNERIAPrintTicket()
        {
            // RemoveAll strips the element's attributes and child nodes before the reference is
            // dropped. The null check covers instances whose Initialize never installed a ticket.
            if (m_XMLPrintTicket != null)
            {
                m_XMLPrintTicket.RemoveAll();
                m_XMLPrintTicket = null;
            }
        }

        /// <summary>コンストラクタ</summary>
        public TORNERIAPrintTicket()
        {
            // Each concrete handler is created once per instance and kept for its lifetime.
            // InitializePrintTicket reinitializes these same objects instead of replacing them, so
            // Import reuses them as well.
            this.DocumentCommand = new FeatureDocumentCommand();
            this.DocumentDriverBehavior = new FeatureDocumentDriverBehavior();
            this.DocumentInfo = new FeatureDocumentInfo();
            this.DocumentInitialInfo = new FeatureDocumentInitialInfo();
            this.DocumentOutputImage = new FeatureDocumentOutputImage();
            this.DocumentOutputInfo = new FeatureDocumentOutputInfo();
            this.DocumentPostProcessing = new FeatureDocumentPostProcessing();
            this.DocumentReserved = new FeatureDocumentReserved();
            this.DocumentSecurity = new FeatureDocumentSecurity();
            this.DocumentStandard = new FeatureDocumentStandard();
            this.DocumentTimeStamp = new FeatureDocumentTimeStamp();
            this.PageCompression = new FeaturePageCompression();
            this.PageFont = new FeaturePageFont();
            this.PageInformation = new FeaturePageInformation();
            this.PageLink = new FeaturePageLink();
            this.PageWatermark = new FeaturePageWatermark();
            this.Public = new FeaturePublic();

            // Starting uninitialized makes every guarded method return 0x80000001 until
            // InitializePrintTicket gets past its load. m_defaultFlag starts true but is
            // overwritten by each InitializePrintTicket call before the handlers read it.
            m_XMLPrintTicket = null;
            m_defaultFlag = true;
            // No conflict bits are held until handlers add them during Initialize or a Set.
            m_conflictManageFlag = 0;
            // Ignoring not-recommended conflicts starts off. Only SetIgonoreNotRecommendConflict
            // turns it on, and that method needs an initialized instance, so the first Initialize
            // always passes false to the handlers.
            m_bIgonoreNotRecommendConflict = false;
            m_bInitialized = false;
        }

        /// <summary>
        /// プリントチケットとcapabilitiesから、新しいプリントチケットを作成する
        /// </summary>
        /// <param name="PrintTicketStream">利用するプリントチケットファイル</param>
        /// <param name="PrintCapabilitiesStream">Capabilitiesファイル</param>
        /// <param name="bDefaultFlag">欠如している情報を補完する場合true</param>
        /// <param name="notSelectFlag">排他対象の機能コードリスト（Enum(SAP_FLAGS_NOTSELECT)）</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long Initialize(Stream PrintTicketStream, Stream PrintCapabilitiesStream, bool bDefaultFlag, ref long notSelectFlag)
        {
            // Full load with bImportFlag false. On success m_bInitialized becomes true; a failure
            // in stream parsing, in the media-size list or in the range check clears it again.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            long errorCode = InitializePrintTicket(PrintTicketStream, PrintCapabilitiesStream, bDefaultFlag, ref notSelectFlag, false);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return errorCode;
        }

        /// <summary>
        /// プリントチケットとcapabilitiesから、新しいプリントチケットを作成する
        /// </summary>
        /// <param name="PrintTicketStream">利用するプリントチケットファイル</param>
        /// <param name="PrintCapabilitiesStream">Capabilitiesファイル</param>
        /// <param name="notSelectFlag">排他対象の機能コードリスト（Enum(SAP_FLAGS_NOTSELECT)）</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long Import(Stream PrintTicketStream, Stream PrintCapabilitiesStream, ref long notSelectFlag)
        {
            // Reload into an instance that is already initialized. Defaults are always filled in
            // (bDefaultFlag true). Because bImportFlag is true, a failing import never clears
            // m_bInitialized, so the instance stays usable.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                // 0x80000001 is the not-initialized code shared by all guarded methods; this early
                // return skips the END trace.
                return 0x80000001L;
            }

            long errorCode = InitializePrintTicket(PrintTicketStream, PrintCapabilitiesStream, true, ref notSelectFlag, true);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return errorCode;
        }

        /// <summary>プリントチケットとcapabilitiesから、新しいプリントチケットを作成する</summary>
        /// <param name="PrintTicketStream">利用するプリントチケットファイル</param>
        /// <param name="PrintCapabilitiesStream">Capabilitiesファイル</param>
        /// <param name="bDefaultFlag">欠如している情報を補完する場合true</param>
        /// <param name="notSelectFlag">排他対象の機能コードリストを管理するフラグ</param>
        /// <param name="bImportFlag">インポートの場合true</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long InitializePrintTicket(Stream PrintTicketStream, Stream PrintCapabilitiesStream, bool bDefaultFlag, ref long notSelectFlag, bool bImportFlag)
        {
            // Works in a fixed order: parse both streams, build the media-size list, swap in the
            // new ticket, initialize each handler against the ticket and capabilities, then
            // re-validate every setting. The capabilities element is needed only during this call,
            // and each exit path after it was parsed clears it.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            m_defaultFlag = bDefaultFlag;
            // 0x80000000 is the general failure code; it is replaced by the media-list result
            // before any handler runs.
            long result = 0x80000000L;

            //ストリーム⇒XMLデータに変換
            XElement myPrintCapabilities = null;
            XElement myPrintTicket = null;
            try
            {
                // Both streams are rewound before parsing, so a stream the caller has just written
                // or read is parsed from its start. A stream that cannot seek throws here and the
                // call ends with 0x80000002.
                PrintTicketStream.Seek(0, SeekOrigin.Begin);
                myPrintTicket = XElement.Load(PrintTicketStream);
                PrintCapabilitiesStream.Seek(0, SeekOrigin.Begin);
                myPrintCapabilities = XElement.Load(PrintCapabilitiesStream);
            }
            catch
            {
                // On a parse failure neither m_XMLPrintTicket nor the media list has been touched
                // yet, so an Import that fails here leaves the previous ticket and sizes in place.
                if (bImportFlag == false) m_bInitialized = false;
                if (myPrintCapabilities != null)
                {
                    myPrintCapabilities.RemoveAll();
                    myPrintCapabilities = null;
                }
                // 0x80000002 marks a failure to read either stream as XML.
                return 0x80000002L;
            }

            //用紙サイズリストを作成する
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "用紙サイズリスト作成");

            List<SkyPageMediaSize> list = new List<SkyPageMediaSize>();
            // A nonzero result from the capabilities scan is returned as it is, after cleanup,
            // before the held ticket is replaced.
            result = PropertyUtil.GetPageMediaSizeListFromPrintCapabilities(myPrintCapabilities, ref list);
            if (result != 0)
            {
                if (myPrintCapabilities != null)
                {
                    myPrintCapabilities.RemoveAll();
                    myPrintCapabilities = null;
                }
                
                if (bImportFlag == false) m_bInitialized = false;
                return result;
            }
            // The entries are copied into a new List, so later changes to the local list cannot
            // alter m_PageMediaSizeList.
            m_PageMediaSizeList = new List<SkyPageMediaSize>(list);

            // The old ticket is cleared before the reference is replaced. From here on, any
            // failure leaves the newly parsed ticket installed.
            if (m_XMLPrintTicket != null)
            {
                m_XMLPrintTicket.RemoveAll();
                m_XMLPrintTicket = null;
            }
            m_XMLPrintTicket = myPrintTicket;

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "各Featureクラス初期化");

            //各チャプターの初期化
            try
            {
                // The handlers are initialized in dispatch order. Each receives the same ticket
                // and capabilities and adds to the shared m_conflictManageFlag. If a GetThrow call
                // throws, the handlers after it are skipped and the catch returns the value then
                // held in result, which GetThrow receives by reference.
                PropertyUtil.GetThrow(DocumentCommand.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentDriverBehavior.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentInfo.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentInitialInfo.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentOutputImage.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentOutputInfo.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentPostProcessing.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentReserved.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentSecurity.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentStandard.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(DocumentTimeStamp.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(PageCompression.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(PageFont.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(PageInformation.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(PageLink.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(PageWatermark.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
                PropertyUtil.GetThrow(Public.Initialize(m_XMLPrintTicket, myPrintCapabilities, m_defaultFlag, m_bIgonoreNotRecommendConflict, ref m_conflictManageFlag), ref result);
            }
            catch
            {
                // This catch does not change m_bInitialized, so after a handler failure the flag
                // keeps whatever value it had before the call.
                if (myPrintCapabilities != null)
                {
                    myPrintCapabilities.RemoveAll();
                    myPrintCapabilities = null;
                }
                return result;
            }

            if (myPrintCapabilities != null)
            {
                myPrintCapabilities.RemoveAll();
                myPrintCapabilities = null;
            }

            // The flag must be set before the loop below, because Get and Set return 0x80000001
            // while it is false and the re-validation would then fail for every identifier.
            if (bImportFlag == false) m_bInitialized = true;

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "範囲外チェック処理");

            // conflictedFlag only absorbs the output of each Set here; the value reported to the
            // caller is read once, after the loop.
            long conflictedFlag = 0;
            // Every SettingIdentifier is read back and written again with CheckTarget.Base, which
            // pushes each loaded value through its handler's range check. Example: if a loaded
            // integer fails that check and bDefaultFlag is true, GetDefault supplies the handler's
            // default, which is then set, and the result of that second Set is ignored. With
            // bDefaultFlag false, the first failing identifier ends the call with its error code.
            foreach (SettingIdentifier identifier in Enum.GetValues(typeof(SettingIdentifier)))
            {
                // IsStringSettingIdentifier chooses the overload; an identifier missing from its
                // switch is handled as an integer.
                if (IsStringSettingIdentifier(identifier))
                {
                    string strValue = "";
                    // Get's return code is ignored. Every SettingIdentifier must be managed by
                    // some handler: an unmanaged one makes Set return 0x80000000, which with
                    // bDefaultFlag false fails the whole initialization.
                    Get(identifier, ref strValue);
                    result = Set(identifier, strValue, ref conflictedFlag, CheckTarget.Base);
                    if (result != 0)
                    {
                        if (bDefaultFlag == true)
                        {
                            GetDefault(identifier, ref strValue);
                            Set(identifier, strValue, ref conflictedFlag, CheckTarget.Base);
                        }
                        else
                        {
                            // Without defaults the first out-of-range setting aborts. Settings
                            // already re-set keep their values, and a full Initialize marks the
                            // instance uninitialized again.
                            if (bImportFlag == false) m_bInitialized = false;
                            return result;
                        }
                    }
                }
                else
                {
                    // Same steps as the string branch. The value starts at 0, so an identifier
                    // whose Get writes nothing is checked as 0.
                    int iValue = 0;
                    Get(identifier, ref iValue);
                    result = Set(identifier, iValue, ref conflictedFlag, CheckTarget.Base);
                    if (result != 0)
                    {
                        if (bDefaultFlag == true)
                        {
                            GetDefault(identifier, ref iValue);
                            Set(identifier, iValue, ref conflictedFlag, CheckTarget.Base);
                        }
                        else
                        {
                            if (bImportFlag == false) m_bInitialized = false;
                            return result;
                        }
                    }
                }
            }
            // The caller's notSelectFlag is written only here, from the conflict bits gathered
            // during handler initialization and the re-validation Sets.
            GetConflictFlag(ref notSelectFlag);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return 0;

        }

        /// <summary>プリントチケットの内容を保存する</summary>
        /// <param name="writeSteam">フィードバック用ストリーム</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long Save(ref Stream writeSteam)
        {
            // Each handler writes its settings back into m_XMLPrintTicket through Update, in
            // dispatch order. Only after all of them have run is the whole element serialized to
            // writeSteam.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            // If an Update throws, the later handlers are not updated and nothing is written to
            // the stream. The ticket still keeps the changes made by the handlers that already
            // ran.
            long result = 0x80000000L;
            try
            {
                PropertyUtil.GetThrow(DocumentCommand.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentDriverBehavior.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentInfo.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentInitialInfo.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentOutputImage.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentOutputInfo.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentPostProcessing.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentReserved.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentSecurity.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentStandard.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(DocumentTimeStamp.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(PageCompression.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(PageFont.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(PageInformation.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(PageLink.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(PageWatermark.Update(ref m_XMLPrintTicket), ref result);
                PropertyUtil.GetThrow(Public.Update(ref m_XMLPrintTicket), ref result);
                // The ticket is written starting at the stream's current position; the stream is
                // not rewound before or after writing.
                m_XMLPrintTicket.Save(writeSteam);
            }
            catch
            {
                return result;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return 0;
        }

        /// <summary>プリントチケットを指定された値に指定された機能を設定する（整数型）</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="iValue">指定する値（整数値）</param>
        /// <param name="notSelectFlag">排他対象の機能コードリスト（Enum(SAP_FLAGS_NOTSELECT)）</param>
        /// <param name="checkTarget">チェック対象</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long Set(SettingIdentifier identifier, int iValue, ref long notSelectFlag, CheckTarget checkTarget = CheckTarget.All)
        {
            // Sends the value to the first handler whose IsManageThisSetting accepts the
            // identifier, in the fixed order from DocumentCommand to Public; if two handlers
            // claimed one identifier, only the earlier one would ever receive it. The handler gets
            // m_conflictManageFlag by reference, so a Set can change the conflict state that later
            // checks read.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            if (DocumentCommand.IsManageThisSetting(identifier))
            {
                ret = DocumentCommand.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.Set(identifier, iValue, ref m_conflictManageFlag, checkTarget);
            }
            else
            {
                // An identifier that no handler manages gets 0x80000000, but still falls through
                // to GetConflictFlag below.
                ret = 0x80000000L;
            }

            // notSelectFlag is rewritten on every call that passes the initialization check,
            // whatever ret is. It therefore shows all conflict bits currently held, not only those
            // caused by this call.
            GetConflictFlag(ref notSelectFlag);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        /// <summary>プリントチケットを指定された値に指定された機能を設定する（文字列型）</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="strValue">指定する値（文字列）</param>
        /// <param name="notSelectFlag">排他対象の機能コードリスト（Enum(SAP_FLAGS_NOTSELECT)）</param>
        /// <param name="checkTarget">チェック対象</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long Set(SettingIdentifier identifier, string strValue, ref long notSelectFlag, CheckTarget checkTarget = CheckTarget.All)
        {
            // Same routing as the integer overload; only the handler overload called differs.
            // Adding a handler therefore means adding a branch here, in the integer Set and in
            // each Get, Check and GetDefault overload.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            if (DocumentCommand.IsManageThisSetting(identifier))
            {
                ret = DocumentCommand.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.Set(identifier, strValue, ref m_conflictManageFlag, checkTarget);
            }
            else
            {
                ret = 0x80000000L;
            }

            GetConflictFlag(ref notSelectFlag);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        /// <summary>指定した機能の設定値を取得する（整数型）</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="iValue">指定した機能の設定値（整数値）を格納する。</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long Get(SettingIdentifier identifier, ref int iValue)
        {
            // Reads through the same handler order as Set. Unlike Set, an identifier that no
            // handler manages returns 0x80000000 directly, skipping the END trace.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            if (DocumentCommand.IsManageThisSetting(identifier))
            {
                ret = DocumentCommand.Get(identifier, ref iValue);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.Get(identifier, ref iValue);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.Get(identifier, ref iValue);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.Get(identifier, ref iValue);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.Get(identifier, ref iValue);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.Get(identifier, ref iValue);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.Get(identifier, ref iValue);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.Get(identifier, ref iValue);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.Get(identifier, ref iValue);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.Get(identifier, ref iValue);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.Get(identifier, ref iValue);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.Get(identifier, ref iValue);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.Get(identifier, ref iValue);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.Get(identifier, ref iValue);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.Get(identifier, ref iValue);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.Get(identifier, ref iValue);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.Get(identifier, ref iValue);
            }
            else
            {
                return 0x80000000L;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        /// <summary>指定した機能の設定値を取得する（文字列型）</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="strValue">指定した機能の設定値（文字列）を格納する。</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long Get(SettingIdentifier identifier, ref string strValue)
        {
            // String counterpart of the integer Get. When initialization fails or no handler is
            // found, strValue keeps the caller's initial string; InitializePrintTicket and
            // ValidateConflict start it as empty.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            if (DocumentCommand.IsManageThisSetting(identifier))
            {
                ret = DocumentCommand.Get(identifier, ref strValue);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.Get(identifier, ref strValue);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.Get(identifier, ref strValue);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.Get(identifier, ref strValue);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.Get(identifier, ref strValue);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.Get(identifier, ref strValue);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.Get(identifier, ref strValue);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.Get(identifier, ref strValue);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.Get(identifier, ref strValue);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.Get(identifier, ref strValue);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.Get(identifier, ref strValue);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.Get(identifier, ref strValue);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.Get(identifier, ref strValue);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.Get(identifier, ref strValue);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.Get(identifier, ref strValue);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.Get(identifier, ref strValue);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.Get(identifier, ref strValue);
            }
            else
            {
                return 0x80000000L;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        /// <summary>プリントチケットの矛盾を検査する処理（プリントチケット全体）</summary>
        /// <param name="conflictedFlag">矛盾している項目の識別フラグ</param>
        /// <returns>成功:0, 失敗:0以外（0x00000000yyyyyyyy bit01～12=phase1, bit13～24=phase2, bit25～31=予約, 0x80000000=基本エラー, yyyyyyyy=エラー詳細）</returns>
        public long ValidateConflict(ref long conflictedFlag)
        {
            // Walks every SettingIdentifier, checks its current value with CheckTarget.Conflict
            // and ORs together the conflict bits reported wherever the result carries the conflict
            // pattern. Any other nonzero result stops the walk and is returned as it is. The
            // method does not test m_bInitialized itself: when uninitialized, the first Check
            // returns 0x80000001, which lacks the 0x300 bits, so the walk stops at once with that
            // code.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            long conflict = 0;
            long ret = 0;
            bool bOtherError = false;
            foreach (SettingIdentifier identifier in Enum.GetValues(typeof(SettingIdentifier)))
            {
                if (IsStringSettingIdentifier(identifier))
                {
                    string strValue = "";
                    // A fresh notSelectFlag for each identifier keeps one identifier's bits out of
                    // the next identifier's check.
                    long notSelectFlag = 0;
                    Get(identifier, ref strValue);
                    ret = Check(identifier, strValue, CheckTarget.Conflict, ref notSelectFlag);
                    // A conflict needs all bits of 0x80000300 set: 0x80000301 counts as a
                    // conflict, while 0x80000001 or 0x80000100 does not and ends the walk.
                    if (ret == 0) continue; //矛盾なし
                    else if ((ret & 0x80000300L) == 0x80000300L) //競合エラーだった場合
                    {
                        conflict |= notSelectFlag;
                        continue;
                    }
                    else //競合エラーではなかった場合
                    {
                        bOtherError = true;
                        break;
                    }
                }
                else
                {
                    int iValue = 0;
                    long notSelectFlag = 0;
                    Get(identifier, ref iValue);
                    ret = Check(identifier, iValue, CheckTarget.Conflict, ref notSelectFlag);
                    if (ret == 0) continue; //矛盾なし
                    // Reaches the same outcome as the string branch's else-if with continue, since
                    // nothing follows this if-else in the loop body.
                    if ((ret & 0x80000300L) == 0x80000300L) //競合エラーだった場合
                    {
                        conflict |= notSelectFlag;
                    }
                    else //競合エラーではなかった場合
                    {
                        bOtherError = true;
                        break;
                    }
                }
            }

            // After a non-conflict error, conflictedFlag keeps its incoming value and ret keeps
            // that error. Otherwise the merged bits decide between 0x80000300 and 0.
            if (bOtherError == false)
            {
                // Example: if two identifiers report 0x4 and 0x10, conflict is 0x14, so
                // conflictedFlag becomes 0x14 and ret 0x80000300 before the final flag step.
                if (conflict > 0)
                {
                    conflictedFlag = conflict;
                    ret = 0x80000300L;
                }
                else
                {
                    conflictedFlag = 0;
                    ret = 0;
                }
            }

            // ForceChangeConflictFlag runs on every path, including after a non-conflict error, so
            // it is also applied to an incoming value that was left unchanged.
            PropertyUtil.ForceChangeConflictFlag(this, ref conflictedFlag);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        /// <summary>プリントチケットの矛盾を検査する処理（単一機能）</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="iValue">指定する値（整数値）</param>
        /// <param name="checkTarget">チェック対象</param>
        /// <param name="conflictedFlag">矛盾している項目の識別フラグ</param>
        /// <returns>成功:0, 失敗:0以外（0x00000000yyyyyyyy bit01～12=phase1, bit13～24=phase2, bit25～31=予約, 0x80000000=基本エラー, yyyyyyyy=エラー詳細）</returns>
        public long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, ref long conflictedFlag)
        {
            // Check routed like Set. m_conflictManageFlag is passed by value, so the held conflict
            // state is read but cannot be changed here. Results come back only through the return
            // value and conflictedFlag.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;
            
            if (DocumentCommand.IsManageThisSetting(identifier))
            {
                ret = DocumentCommand.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.Check(identifier, iValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else
            {
                ret = 0x80000000L;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        /// <summary>プリントチケットの矛盾を検査する処理（単一機能）</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="strValue">指定する値（文字列）</param>
        /// <param name="checkTarget">チェック対象</param>
        /// <param name="conflictedFlag">矛盾している項目の識別フラグ</param>
        /// <returns>成功:0, 失敗:0以外（0x00000000yyyyyyyy bit01～12=phase1, bit13～24=phase2, bit25～31=予約, 0x80000000=基本エラー, yyyyyyyy=エラー詳細）</returns>
        public long Check(SettingIdentifier identifier, string strValue, CheckTarget checkTarget, ref long conflictedFlag)
        {
            // String form of the integer Check, with the same routing, the same by-value conflict
            // state and the same 0x80000000 for an identifier that no handler manages.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            if (DocumentCommand.IsManageThisSetting(identifier))
            {

                ret = DocumentCommand.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.Check(identifier, strValue, checkTarget, m_conflictManageFlag, ref conflictedFlag);
            }
            else
            {
                ret = 0x80000000L;
            }
            
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        #region private
        /// <summary>指定した機能のDefault設定値を取得する（整数型）内部専用</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="iValue">指定した機能の設定値（整数値）を格納する。</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        private long GetDefault(SettingIdentifier identifier, ref int iValue)
        {
            // Called only by InitializePrintTicket, to replace values that fail the range check.
            // Like Get, it returns 0x80000000 at once when no handler manages the identifier, and
            // then leaves iValue as it was.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            if (DocumentCommand.IsManageThisSetting(identifier))
            {
                ret = DocumentCommand.GetDefault(identifier, ref iValue);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.GetDefault(identifier, ref iValue);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.GetDefault(identifier, ref iValue);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.GetDefault(identifier, ref iValue);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.GetDefault(identifier, ref iValue);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.GetDefault(identifier, ref iValue);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.GetDefault(identifier, ref iValue);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.GetDefault(identifier, ref iValue);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.GetDefault(identifier, ref iValue);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.GetDefault(identifier, ref iValue);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.GetDefault(identifier, ref iValue);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.GetDefault(identifier, ref iValue);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.GetDefault(identifier, ref iValue);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.GetDefault(identifier, ref iValue);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.GetDefault(identifier, ref iValue);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.GetDefault(identifier, ref iValue);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.GetDefault(identifier, ref iValue);
            }
            else
            {
                return 0x80000000L;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }

        /// <summary>指定した機能のDefault設定値を取得する（文字列型）内部専用</summary>
        /// <param name="identifier">項目識別子</param>
        /// <param name="strValue">指定した機能の設定値（文字列）を格納する。</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        private long GetDefault(SettingIdentifier identifier, ref string strValue)
        {
            // String form of the integer GetDefault, used the same way for string settings during
            // InitializePrintTicket.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            if (DocumentCommand.IsManageThisSetting(identifier))
            {
                ret = DocumentCommand.GetDefault(identifier, ref strValue);
            }
            else if (DocumentDriverBehavior.IsManageThisSetting(identifier))
            {
                ret = DocumentDriverBehavior.GetDefault(identifier, ref strValue);
            }
            else if (DocumentInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInfo.GetDefault(identifier, ref strValue);
            }
            else if (DocumentInitialInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentInitialInfo.GetDefault(identifier, ref strValue);
            }
            else if (DocumentOutputImage.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputImage.GetDefault(identifier, ref strValue);
            }
            else if (DocumentOutputInfo.IsManageThisSetting(identifier))
            {
                ret = DocumentOutputInfo.GetDefault(identifier, ref strValue);
            }
            else if (DocumentPostProcessing.IsManageThisSetting(identifier))
            {
                ret = DocumentPostProcessing.GetDefault(identifier, ref strValue);
            }
            else if (DocumentReserved.IsManageThisSetting(identifier))
            {
                ret = DocumentReserved.GetDefault(identifier, ref strValue);
            }
            else if (DocumentSecurity.IsManageThisSetting(identifier))
            {
                ret = DocumentSecurity.GetDefault(identifier, ref strValue);
            }
            else if (DocumentStandard.IsManageThisSetting(identifier))
            {
                ret = DocumentStandard.GetDefault(identifier, ref strValue);
            }
            else if (DocumentTimeStamp.IsManageThisSetting(identifier))
            {
                ret = DocumentTimeStamp.GetDefault(identifier, ref strValue);
            }
            else if (PageCompression.IsManageThisSetting(identifier))
            {
                ret = PageCompression.GetDefault(identifier, ref strValue);
            }
            else if (PageFont.IsManageThisSetting(identifier))
            {
                ret = PageFont.GetDefault(identifier, ref strValue);
            }
            else if (PageInformation.IsManageThisSetting(identifier))
            {
                ret = PageInformation.GetDefault(identifier, ref strValue);
            }
            else if (PageLink.IsManageThisSetting(identifier))
            {
                ret = PageLink.GetDefault(identifier, ref strValue);
            }
            else if (PageWatermark.IsManageThisSetting(identifier))
            {
                ret = PageWatermark.GetDefault(identifier, ref strValue);
            }
            else if (Public.IsManageThisSetting(identifier))
            {
                ret = Public.GetDefault(identifier, ref strValue);
            }
            else
            {
                return 0x80000000L;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }
        #endregion

        /// <summary>用紙サイズを指定する</summary>
        /// <param name="paperName">用紙名（サイズ＋種類）</param>
        /// <param name="width">用紙幅（0.01mm単位）</param>
        /// <param name="height">用紙高さ</param>
        /// <param name="checkTarget">チェック対象</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long SetPageMediaSize(string paperName, int width, int height, CheckTarget checkTarget = CheckTarget.All)
        {
            // Changes four linked settings as one unit: the media size name, width and height go
            // to Public, and the paper name goes to PageInformation. The previous name, paper name
            // and width are read first, so that a failure part way through can restore what was
            // already changed.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            long ret = 0x80000000L;

            bool bFindFlag = false;
            string pgsName = "";
            string displayName = "";
            int pgsWidth = 0;
            int pgsHeight = 0;

            //変更前の設定値
            string backupPgsName = "";
            string backupPaperName = "";
            int backupPageMediaWidth = 0;
            int backupPageMediaheight = 0;

            // These reads go straight to the handlers, and their return codes are ignored.
            Public.Get(SettingIdentifier.PageMediaSizeName, ref backupPgsName);
            PageInformation.Get(SettingIdentifier.PaperName, ref backupPaperName);
            Public.Get(SettingIdentifier.PageMediaSizeWidth, ref backupPageMediaWidth);
            Public.Get(SettingIdentifier.PageMediaSizeHeight, ref backupPageMediaheight);

            //用紙サイズリストから指定した用紙サイズを探す
            try
            {
                // Only an entry that matches the display name, width and height all at once counts
                // as a preset. Example: a request whose three values match no entry ends as a
                // custom size named CustomMediaSize, carrying the requested width and height.
                foreach (var item in m_PageMediaSizeList)
                {
                    if (paperName == item.displayName && width == item.width && height == item.height)
                    {
                        // An entry named CustomMediaSize stops the search even when all three
                        // values match, so that case also takes the custom branch.
                        if (item.name == "CustomMediaSize") break;
                        bFindFlag = true;
                        pgsName = item.name;
                        displayName = item.displayName;
                        pgsWidth = item.width;
                        pgsHeight = item.height;
                        break;
                    }
                }
            }
            catch
            {
                // If enumerating the list throws, 0x80000000 is returned before any setting has
                // changed.
                return ret;
            }

            //指定したサイズがプリセットの場合
            if (bFindFlag == true)
            {
                // Both branches use the caller's paperName as the display name; in the preset
                // branch it already equals the matched item.displayName.
                displayName = paperName;
            }
            //カスタムの場合
            else
            {
                // Custom sizes keep exactly the requested dimensions, with no lookup of a nearby
                // preset.
                displayName = paperName;
                pgsName = "CustomMediaSize";
                pgsWidth = width;
                pgsHeight = height;
            }

            // These calls bypass the instance Set, so no notSelectFlag is produced here. Conflict
            // bits still build up in m_conflictManageFlag, and GetConflictFlag reports them later.
            ret = Public.Set(SettingIdentifier.PageMediaSizeName, pgsName, ref m_conflictManageFlag, checkTarget);
            if (ret != 0)
            {
                return ret; //どうにもならないのでリターン
            }

            // Rollback rule: a failure at one step restores the steps before it. A restore that
            // itself fails returns 0x80000000 at once instead of the original error.
            ret = PageInformation.Set(SettingIdentifier.PaperName, displayName, ref m_conflictManageFlag, checkTarget);
            if (ret != 0)
            {
                //１つ目の設定まで戻す
                if (Public.Set(SettingIdentifier.PageMediaSizeName, backupPgsName, ref m_conflictManageFlag, checkTarget) != 0) return 0x80000000L;

                return ret;
            }

            // If the width fails, the name and paper name are put back to their earlier values and
            // the width error is returned.
            ret = Public.Set(SettingIdentifier.PageMediaSizeWidth, pgsWidth, ref m_conflictManageFlag, checkTarget);
            if (ret != 0)
            {
                //２つ目の設定まで戻す
                if (Public.Set(SettingIdentifier.PageMediaSizeName, backupPgsName, ref m_conflictManageFlag, checkTarget) != 0) return 0x80000000L;
                if (PageInformation.Set(SettingIdentifier.PaperName, backupPaperName, ref m_conflictManageFlag, checkTarget) != 0) return 0x80000000L;

                return ret;
            }

            // Example: if the height fails, the name, paper name and width are restored and the
            // height error is returned.
            ret = Public.Set(SettingIdentifier.PageMediaSizeHeight, pgsHeight, ref m_conflictManageFlag, checkTarget);
            if (ret != 0)
            {
                //３つ目の設定まで戻す
                if (Public.Set(SettingIdentifier.PageMediaSizeName, backupPgsName, ref m_conflictManageFlag, checkTarget) != 0) return 0x80000000L;
                if (PageInformation.Set(SettingIdentifier.PaperName, backupPaperName, ref m_conflictManageFlag, checkTarget) != 0) return 0x80000000L;
                if (Public.Set(SettingIdentifier.PageMediaSizeWidth, backupPageMediaWidth, ref m_conflictManageFlag, checkTarget) != 0) return 0x80000000L;

                return ret;
            }

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            // On the success path ret is the height result, which is 0.
            return ret;
        }

        /// <summary>非推奨による範囲外定義による競合エラーを無視する設定</summary>
        /// <param name="bIgnore">無視する場合true</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long SetIgonoreNotRecommendConflict(bool bIgnore)
        {
            // Stores the flag and pushes it to every handler. The stored copy is also passed to
            // the handlers on later Initialize or Import calls, so the choice survives a reload.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            m_bIgonoreNotRecommendConflict = bIgnore;

            //各チャプターの設定
            DocumentCommand.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentDriverBehavior.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentInfo.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentInitialInfo.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentOutputImage.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentOutputInfo.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentPostProcessing.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentReserved.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentSecurity.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentStandard.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            DocumentTimeStamp.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            PageCompression.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            PageFont.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            PageInformation.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            PageLink.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            PageWatermark.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);
            Public.SetIgonoreNotRecommendConflict(m_bIgonoreNotRecommendConflict);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return 0;
        }

        /// <summary>矛盾している機能コードを取得する</summary>
        /// <param name="conflictFlag">排他対象機能コードのフラグ</param>
        /// <returns>成功:0, 失敗:0以外</returns>
        public long GetConflictFlag(ref long conflictFlag)
        {
            // Guarded like the other instance methods: when it returns 0x80000001, conflictFlag is
            // left untouched.
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            // The held conflict bits are translated through TORNERIAConflict.bitFlagConfictTable. Every
            // table key that shares any bit with m_conflictManageFlag adds its value bits, so one
            // held bit can switch on several reported bits.
            long conflict = 0;

            foreach (KeyValuePair<long, long> bit in TORNERIAConflict.bitFlagConfictTable)
            {
                // Example: with held bits 0x5, table keys 0x1 and 0x4 both match and both their
                // values are ORed in, while a key of 0x2 adds nothing.
                if ((m_conflictManageFlag & bit.Key) > 0)
                {
                    conflict |= bit.Value;
                }
            }

            // The translated bits pass through ForceChangeConflictFlag before they reach the
            // caller, as in ValidateConflict.
            PropertyUtil.ForceChangeConflictFlag(this, ref conflict);

            conflictFlag = conflict;

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return 0;
        }

        /// <summary>保持している用紙サイズリストを返す</summary>
        /// <param name="list">List<SkyPageMediaSize>用紙サイズのリスト</param>
        /// <returns>成功:0</returns>
        public long GetPageMediaSizeList(out List<SkyPageMediaSize> list)
        {
            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            // list is given an empty list first, so it is never null on return, even when the
            // instance is uninitialized and 0x80000001 is returned.
            list = new List<SkyPageMediaSize>();

            if (m_bInitialized == false)
            {
                return 0x80000001L;
            }

            // A new List is handed out, so adding or removing entries in it leaves the held list
            // unchanged.
            list = new List<SkyPageMediaSize>(m_PageMediaSizeList);

            Log.TRACE(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "END");

            return 0;
        }

        /// <summary>指定した機能コードの項目が文字列型か判定する</summary>
        /// <param name="identifier">項目識別子</param>
        /// <returns>文字列型:true, 数値型:false</returns>
        public static bool IsStringSettingIdentifier(SettingIdentifier identifier)
        {
            // Static lookup that decides which Get, Set and Check overloads InitializePrintTicket
            // and ValidateConflict use for each identifier. Any identifier not listed is read and
            // written as an int, so a new string setting must be added to this switch.
            Log.TRACE("SolriRix", MethodBase.GetCurrentMethod().Name, "START");

            bool ret = false;

            switch (identifier)
            {
                case SettingIdentifier.TempOutputPath:                // 一時出力パス
                case SettingIdentifier.OutputPath:                    // 出力パス
                case SettingIdentifier.PDFVersion:                    // PDFバージョン
                case SettingIdentifier.PaperName:                     // 用紙名称
                case SettingIdentifier.EmbeddedFontList:              // 埋め込みフォントリスト
                case SettingIdentifier.UserPasswordString:            // ユーザーパスワード文字列
                case SettingIdentifier.OwnerPasswordString:           // オーナーパスワード文字列
                case SettingIdentifier.Recipients:                    // 受信者
                case SettingIdentifier.WatermarkText:                 // テキストウォータマーク・文字列
                case SettingIdentifier.WatermarkFont:                 // テキストウォータマーク・フォント名
                case SettingIdentifier.WatermarkFilePath:             // 画像ウォータマーク・ファイル名
                case SettingIdentifier.WatermarkPdfFilePath:          // PDFウォータマーク・ファイル名
                case SettingIdentifier.WatermarkPdfPasswordString:    // PDFウォータマーク・パスワード文字列
                case SettingIdentifier.ImagingRange:                  // 印刷ページ範囲指定
                case SettingIdentifier.TimeStampLicenseFilePath:      // タイムスタンプライセンスファイルパス
                case SettingIdentifier.TimeStampLicensePassword:      // タイムスタンプライセンスパスワード
                case SettingIdentifier.TimeStampServerURL:            // タイムスタンプサーバURL
                case SettingIdentifier.TimeStampLogPath:              // タイムスタンプ・ログ保存フォルダ
                case SettingIdentifier.Title:                         // タイトル
                case SettingIdentifier.Author:                        // 著者
                case SettingIdentifier.Subject:                       // 件名
                case SettingIdentifier.Keywords:                      // キーワード
                case SettingIdentifier.LinkDashPattern:               // リンク枠線の点線設定("離:画:離:画"のように入力)
                case SettingIdentifier.LinkTextColor:                 // リンク枠線の色
                case SettingIdentifier.InitialPrintPageRange:         // 印刷ページ指定 初期処理
                case SettingIdentifier.OutputIntentProfilePath:       // 出力意図プロファイルのファイルパス
                case SettingIdentifier.InvokeAppPath:                 // 実行ファイルパス
                case SettingIdentifier.LanguagePath:                  // 言語ファイルパス
                case SettingIdentifier.ReservedString:                // 予約領域用
                case SettingIdentifier.DocumentCommandApp:            // 文書後処理アプリケーション名
                case SettingIdentifier.DocumentCommandParam:          // 文書後処理アプリケーション起動パラメータ
                case SettingIdentifier.PageMediaSizeName:             // 用紙サイズ名
                case SettingIdentifier.JobInputBin:                   // Job用
                    // All listed cases share this one assignment; the default branch keeps ret
                    // false.
                    ret = true;
                    break;
                default:
                    break;
            }

            Log.TRACE("IsStringSettingIdentifier", MethodBase.GetCurrentMethod().Name, "END");

            return ret;
        }
    }
}
