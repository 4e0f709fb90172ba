/*
 * Configures an IntegerProperty for the Method scored property of the Color option under
 * PageCompression, with limits 0 and 4 and default 3. It also turns a value into conflict-check
 * flags by looking it up in a static table.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　カラーの圧縮形式
        internal class CColorCompressMethod : IntegerProperty
        {
            // コンストラクタ
            internal CColorCompressMethod()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 4;
                m_defaultValue = 3;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageCompression";
                m_optionName = "Color";
                m_scoredPropertyName = "Method";
            }
            //  矛盾要素チェック用フラグ変換メソッド
            internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
            {
                // Out parameters must be assigned before any return, so both start at zero; they
                // stay zero when the catch returns 0x80000000L.
                checkFlag = 0x0;
                bitFlag = 0x0;
                // 矛盾要素チェック用のフラグマップからフラグを取得
                try
                {
                    TORNERIAConflict.FlagOfBitAndConflict keyFlags;
                    // The bool result of TryGetValue is not checked, so a key missing from the
                    // table leaves keyFlags at its type's default and the method still returns
                    // QbErrSuccess.
                    TORNERIAConflict.conflictColorCompressMethodTable.TryGetValue(num, out keyFlags);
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
                /// Only 4, the upper limit, has a name here; the default 3 has none.
                /// </summary>
                LossyJPEG = 4
            }
        }
    }
}
