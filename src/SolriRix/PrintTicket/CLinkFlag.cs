/*
 * Configures an IntegerProperty for the LinkFlag option of the PageLink feature, with limits 0 and
 * 1 and default 1. It also turns a value into conflict-check flags from a static lookup table.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　リンクオプションの選択識別
        internal class CLinkFlag : IntegerProperty
        {
            // コンストラクタ
            internal CLinkFlag()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 1;
                m_defaultValue = 1;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageLink";
                m_optionName = "LinkFlag";
                m_scoredPropertyName = "LinkFlag";
            }
            //  矛盾要素チェック用フラグ変換メソッド
            internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
            {
                // Both out parameters are set to zero here because the catch path returns without
                // touching them.
                checkFlag = 0x0;
                bitFlag = 0x0;
                // 矛盾要素チェック用のフラグマップからフラグを取得
                try
                {
                    TORNERIAConflict.FlagOfBitAndConflict keyFlags;
                    // TryGetValue's bool is not checked, so an unlisted value leaves keyFlags at
                    // its type default and still ends in QbErrSuccess.
                    TORNERIAConflict.conflictLinkFlagTable.TryGetValue(num, out keyFlags);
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
        }
    }
}
