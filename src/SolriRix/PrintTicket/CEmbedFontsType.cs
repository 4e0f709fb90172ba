/*
 * Configures an IntegerProperty for the EmbedFontsType option of the PageFont feature, with limits
 * 0 and 2 and default 2. It also turns a value into conflict-check flags from a static lookup
 * table.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　ページ内で使用しているフォントを印刷データへ保存するかどうかの指定識別
        internal class CEmbedFontsType : IntegerProperty
        {
            // コンストラクタ
            internal CEmbedFontsType()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 2;
                m_defaultValue = 2;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageFont";
                m_optionName = "EmbedFontsType";
                m_scoredPropertyName = "EmbedFontsType";
            }
            //  矛盾要素チェック用フラグ変換メソッド
            internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
            {
                // Zeroing both outputs first keeps them assigned, and zero, when the lookup throws
                // and the catch returns early.
                checkFlag = 0x0;
                bitFlag = 0x0;
                // 矛盾要素チェック用のフラグマップからフラグを取得
                try
                {
                    TORNERIAConflict.FlagOfBitAndConflict keyFlags;
                    // A missing key is not reported: TryGetValue's result goes unused, so keyFlags
                    // takes its type's default and the method still succeeds.
                    TORNERIAConflict.conflictEmbedFontsTypeTable.TryGetValue(num, out keyFlags);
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
                /// The three names cover every value from the lower limit 0 to the upper limit 2,
                /// and the default 2 is AllSystemFonts.
                /// </summary>
                Off = 0,
                FontsListForSystemFonts = 1,
                AllSystemFonts = 2
            }
        }
    }
}
