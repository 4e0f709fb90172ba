/*
 * Reads and writes the MediaSizeWidth value of the PageMediaSize feature as an integer, in step
 * with CPageMediaSizeHeight. Initialize takes the chosen option name and prefix from the ticket,
 * then reads the width through the custom-size call for CustomMediaSize or through the named
 * option's scored property otherwise. Update reads the option again and writes m_afterValue as
 * text along the matching path.
 */
using System.Xml.Linq;

namespace SolriRix
{
    namespace PrintTicket
    {
        // 用紙幅
        internal class CPageMediaSizeWidth : IntegerProperty
        {
            // コンストラクタ
            internal CPageMediaSizeWidth()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 1100;
                m_upperLimit = 3276700;
                m_defaultValue = 210000;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageMediaSize";
                // Left null because both methods take the option name from the ticket rather than
                // from this field.
                m_optionName = null;
                m_scoredPropertyName = "MediaSizeWidth";
            }
            //  [P]機能取得 初期化
            internal override long Initialize(System.Xml.Linq.XElement PrintTicket, System.Xml.Linq.XElement PrintCapabilities, bool bDefaulFlag)
            {
                //  印刷設定から情報取得
                long lRes;
                string prefix = "";
                string value = "";
                // value receives the option now chosen and prefix its matching prefix; if this
                // call fails, its code skips the second read and is handled below.
                lRes = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket, m_featureName, "psk", ref value, ref prefix);

                string recValue = "";
                if (lRes == QbOpErrCode.QbErrSuccess)
                {
                    if ("CustomMediaSize" == value)
                    {
                        lRes = PropertyUtil.GetCustomPageMediaSize(PrintTicket, m_scoredPropertyName, ref recValue);
                    }
                    else
                    {
                        lRes = PropertyUtil.GetPrintTicketValue(PrintTicket, m_featureName, value, m_scoredPropertyName, ref recValue, "psk", prefix, "psk");
                    }
                }
                // Either call can leave 0x80000203L in lRes and lead to the fallback; every other
                // failing code is returned as is, with the held values untouched.
                if (lRes == QbOpErrCode.QbErrSuccess)
                {
                    // 取得値格納
                    m_beforeValue = int.Parse(recValue);
                    // The integer from int.Parse is copied to the after value so both start equal;
                    // non-numeric text makes int.Parse throw, and nothing here catches it.
                    m_afterValue = m_beforeValue;
                }
                else if (lRes == 0x80000203L)
                {
                    // フェールセーフ
                    if (bDefaulFlag)
                    {
                        // A missing element becomes success only when bDefaulFlag is true, giving
                        // 210000 as both held values and setting m_isNoElement; otherwise
                        // 0x80000203L goes back to the caller.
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
                string prefix = "";
                string value = "";
                // The option is looked up afresh, so the custom or standard path is chosen by the
                // ticket given to Update, not by what Initialize saw.
                long lRes = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket, m_featureName, "psk", ref value, ref prefix);

                if (lRes != QbOpErrCode.QbErrSuccess)
                {
                    return lRes;
                }
                string newData = m_afterValue.ToString();
                if ("CustomMediaSize" == value)
                {
                    lRes = PropertyUtil.SetCustomPageMediaSize(ref PrintTicket, m_scoredPropertyName, newData);
                }
                else
                {
                    // The standard-size path needs this pre-set call to succeed; on failure its
                    // code returns at once and SetPrintTicketValue is not called.
                    lRes = PropertyUtil.PreSetStandardPageMediaSize(ref PrintTicket, value, prefix, m_scoredPropertyName);
                    if (lRes != QbOpErrCode.QbErrSuccess)
                    {
                		return lRes;
                	}
                    lRes = PropertyUtil.SetPrintTicketValue(ref PrintTicket, m_featureName, value, m_scoredPropertyName, newData, false, "psk", prefix, "psk");
                }
                return lRes;
            }
        }
    }
}
