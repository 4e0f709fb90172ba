/*
 * Configures an IntegerProperty for the Method scored property of the Monochrome option under
 * PageCompression, with limits 0 and 5 and default 4. It also maps a value to conflict-check flags
 * through a static lookup table.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　モノクロの圧縮方式
        internal class CMonochromeCompressMethod : IntegerProperty
        {
            // コンストラクタ
            internal CMonochromeCompressMethod()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 5;
                m_defaultValue = 4;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageCompression";
                m_optionName = "Monochrome";
                m_scoredPropertyName = "Method";
            }
            //  矛盾要素チェック用フラグ変換メソッド
            internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
            {
                // Out parameters need a value on every path, so both get zero before the lookup
                // and keep it if the catch returns.
                checkFlag = 0x0;
                bitFlag = 0x0;
                // 矛盾要素チェック用のフラグマップからフラグを取得
                try
                {
                    TORNERIAConflict.FlagOfBitAndConflict keyFlags;
                    // The found-or-not result is discarded, so a value with no table entry yields
                    // keyFlags' type default and the method reports success.
                    TORNERIAConflict.conflictMonochromeCompressMethodTable.TryGetValue(num, out keyFlags);
                    checkFlag = keyFlags.ConflictFlag;
                    bitFlag = keyFlags.BitFlag;
                }
                catch
                {
                    // フラグ取得ダメ・・・
                    return 0x80000000L;
                }
                return QbOpErrCode.QbErrSuccess;
            }
            internal enum Value
            {
                /// <summary>
                /// Only 5, the upper limit, has a name; the default 4 has none here.
                /// </summary>
                LossyJBIG2 = 5
            }
        }
    }
}
