/*
 * Configures an IntegerProperty for the Downsampling scored property and option under
 * PageCompression, with limits 0 and 3 and default 2. It also maps a value to conflict-check flags
 * through a static lookup table.
 */
namespace SolriRix
{
    namespace PrintTicket
    {
        //　ダウンサンプリング識別
        internal class CDownsampling : IntegerProperty
        {
            // コンストラクタ
            internal CDownsampling()
                : base()
            {
                // 保持値
                m_beforeValue = 0;
                m_afterValue = 0;
                m_isNoElement = false;

                // 設定範囲
                m_lowerLimit = 0;
                m_upperLimit = 3;
                m_defaultValue = 2;

                // フィーチャ名・オプション名・デプロパティ名
                m_featureName = "PageCompression";
                m_optionName = "Downsampling";
                m_scoredPropertyName = "Downsampling";
            }
            //  矛盾要素チェック用フラグ変換メソッド
            internal override long GetCheckConflictFlag(int num, bool bIgnore, out long checkFlag, out long bitFlag)
            {
                // Both outputs are zeroed first because C# requires out parameters to be set on
                // every return path, including the catch.
                checkFlag = 0x0;
                bitFlag = 0x0;
                // 矛盾要素チェック用のフラグマップからフラグを取得
                try
                {
                    TORNERIAConflict.FlagOfBitAndConflict keyFlags;
                    // The TryGetValue result is ignored: a value with no table entry gives
                    // keyFlags its type's default, and the method still reports success rather
                    // than failure.
                    TORNERIAConflict.conflictDownsamplingTable.TryGetValue(num, out keyFlags);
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
                /// Values 1 to 3 have names and 0, the lower limit, has none; the default 2 is
                /// DownsamplingWith600dpi.
                /// </summary>
                DownsamplingWith300dpi = 1,
                DownsamplingWith600dpi = 2,
                DownsamplingWith1200dpi = 3
            }
        }
    }
}
