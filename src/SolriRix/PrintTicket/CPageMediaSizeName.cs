/*
 * Holds the PageMediaSize option name itself as a string and uses the capabilities' size list to
 * write it back. Initialize rebuilds pmsList from the capabilities and reads the chosen option
 * name from the ticket. Update searches that list for the chosen name's prefix and writes the
 * option with it, so Update depends on an earlier Initialize having filled the list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolriRix
{
    namespace PrintTicket
    {
        // 用紙名
        internal class CPageMediaSizeName : StringProperty
        {
            /// <summary>
            /// Size entries from the capabilities, refilled by each Initialize; Update searches it
            /// by name to find the prefix to write.
            /// </summary>
            List<SkyPageMediaSize> pmsList;

            // コンストラクタ
            internal CPageMediaSizeName()
                : base()
            {
                // 用紙サイズ絡みの情報
                pmsList = new List<SkyPageMediaSize>();

                // 保持値
                m_beforeValue = "";
                m_afterValue = "";
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 256;
                m_defaultValue = "ISOA4";

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageMediaSize";
                m_optionName = null;
                m_scoredPropertyName = null;
            }
            //  [P]機能取得 初期化
            internal override long Initialize(System.Xml.Linq.XElement PrintTicket, System.Xml.Linq.XElement PrintCapabilities, bool bDefaulFlag)
            {
                // 用紙サイズ情報取得
                pmsList.Clear();
                // The list was cleared just before, so repeated Initialize calls do not pile up
                // entries; this call's result code is not checked, and the ticket read still runs.
                PropertyUtil.GetPageMediaSizeListFromPrintCapabilities(PrintCapabilities, ref pmsList);
                // 印刷設定から情報取得
                long lRes;
                string prefix = "";
                string value = "";
                lRes = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket, m_featureName, "psk", ref value, ref prefix);

                // The stored value is the option name as read, for example ISOA4, not a width or a
                // height.
                if (lRes == QbOpErrCode.QbErrSuccess)
                {
                    // 取得値格納
                    m_beforeValue = value;
                    m_afterValue = m_beforeValue;
                }
                else if (lRes == 0x80000203L)
                {
                    // フェールセーフ
                    if (bDefaulFlag)
                    {
                        // With bDefaulFlag true a missing element counts as success and the name
                        // falls back to ISOA4; with it false the error code is returned and both
                        // held names keep their earlier values.
                        lRes = QbOpErrCode.QbErrSuccess;

                        // 取得値格納
                        m_beforeValue = m_defaultValue;
                        m_afterValue = m_beforeValue;

                        // 要素が無い状態
                        m_isNoElement = true;
                    }
                }
                return lRes;
            }
            // 印刷設定変更
            public override long Update(ref XElement PrintTicket)
            {
                // 機能指定の値を生成
                string prefixName = "";
                // A linear search with case-sensitive string equality: the first entry whose name
                // matches wins, so duplicate names resolve to the earliest prefix.
                foreach (SkyPageMediaSize pms in pmsList)
                {
                    if (m_afterValue == pms.name)
                    {
                        prefixName = pms.prefixName;
                        break;
                    }
                }
                // No match, an empty pmsList (as before any Initialize) or a match whose prefix is
                // empty all return 0x80000000L and leave the ticket untouched.
                if (prefixName == "")
                {
                    return 0x80000000L;
                }

                // 印刷設定変更
                return (PropertyUtil.SetPrintTicketOptionNameValue(ref PrintTicket, m_featureName, "psk", m_afterValue, prefixName));
            }
        }
    }
}
