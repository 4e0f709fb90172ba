/*
 * Defines the integer codes for each PDF output setting as groups of int constants in separate
 * classes. Several of these groups supply the keys of the TORNERIAConflict lookup tables, so the
 * numbers here must stay equal to those keys. Most groups count up from 0. Predictor values are
 * the exception.
 */
using System;
// organize-imports-ignore

namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Output folder choice: 0 to 3. Code 0 shows a folder dialog at startup.
    /// </summary>
    public class OutputPathParamDef
    {
        public const int ShowSaveDialog = 0;        // 指定フォルダ（起動時にフォルダ保存ダイアログを表示する）
        public const int Desktop = 1;               // 指定フォルダ（デスクトップ）
        public const int MyDocument = 2;            // 指定フォルダ（マイドキュメント）
        public const int Custom = 3;                // 指定フォルダ（任意のフォルダを指定する）
    }

    /// <summary>
    /// These codes are the keys of conflictOverWriteTypeTable. Only Warning gets a flag there.
    /// </summary>
    public class OverwriteTypeParamDef
    {
        public const int Warning = 0;               // 確認してからファイルを上書き
        public const int Overwrite = 1;             // 即座にファイルを上書き
        public const int AppendExistPDF = 2;        // 既存のPDFファイルに追加する
        public const int SequentialNo = 3;          // 出力するたびに連続番号を付加する
    }

    /// <summary>
    /// Keys of conflictShowSaveDialogTable. Enable (1) sets the save-dialog bit.
    /// </summary>
    public class ShowSaveDialogParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    /// <summary>
    /// How much of the date and time is added to the file name: 0 adds none, and higher codes add
    /// finer parts, up to milliseconds at 3.
    /// </summary>
    public class AddNameDateParamDef
    {
        public const int None = 0;                  // しない
        public const int YMD = 1;                   // 年月日
        public const int YMDHMS = 2;                // 年月日時分秒
        public const int YMDHMSF = 3;               // 年月日時分秒ミリ秒
    }

    /// <summary>
    /// The codes 0 to 5 equal the shift counts of BIT_FLAG_PDFVERSION_13 to _20. For example, 1L
    /// &lt;&lt; Ver16 (3) is 8, the value of BIT_FLAG_PDFVERSION_16.
    /// </summary>
    public class PDFVersionParamDef
    {
        public const int Ver13 = 0;                 // Version 1.3
        public const int Ver14 = 1;                 // Version 1.4
        public const int Ver15 = 2;                 // Version 1.5
        public const int Ver16 = 3;                 // Version 1.6
        public const int Ver17 = 4;                 // Version 1.7
        public const int Ver20 = 5;                 // Version 2.0
    }

    public class RemoveBlankPageParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    public class ColorTypeParamDef
    {
        public const int Color = 0;                 // カラー
        public const int GrayScale = 1;             // グレースケール
        public const int Monochrome = 2;            // モノクロ
    }

    public class CompressContentsParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    public class CompressStreamAsAsciiParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    /// <summary>
    /// Keys of conflictPDFObjectCompressionTypeTable. None (0) sets no flag.
    /// </summary>
    public class PDFObjectCompressionTypeParamDef
    {
        public const int None = 0;                  // 無し
        public const int StructInfoCompress = 1;    // 構造情報を圧縮
        public const int ObjectCompress = 2;        // オブジェクトを圧縮
    }

    /// <summary>
    /// Keys of conflictDownsamplingTable. Each of the 0 to 3 codes has an entry there.
    /// </summary>
    public class DownsamplingParamDef
    {
        public const int None = 0;                  // ダウンサンプリングしない
        public const int Bilinear = 1;              // バイリニア法
        public const int Bicubic = 2;               // バイキュービック法
        public const int Lanczos = 3;               // Lanczos法
    }

    /// <summary>
    /// Keys of conflictColorCompressMethodTable. Only Jpeg2000 (4) sets a flag.
    /// </summary>
    public class ColorCompressMethodParamDef
    {
        public const int None = 0;                  // 圧縮しない
        public const int Auto = 1;                  // 自動選択
        public const int Zip = 2;                   // ZIP
        public const int Jpeg = 3;                  // JPEG
        public const int Jpeg2000 = 4;              // JPEG2000
    }

    /// <summary>
    /// Keys of conflictMonochromeCompressMethodTable. Only JBIG2 (5) sets a flag.
    /// </summary>
    public class MonoCompressMethodParamDef
    {
        public const int None = 0;                  // 圧縮しない
        public const int Auto = 1;                  // 自動選択
        public const int Zip = 2;                   // ZIP
        public const int CCITT_G3 = 3;              // CCITT G3
        public const int CCITT_G4 = 4;              // CCITT G4
        public const int JBIG2 = 5;                 // JBIG2
    }

    /// <summary>
    /// These values are not contiguous: 1, 2, then 10 to 15. They cannot be used as array indexes
    /// or as a 0-based count.
    /// </summary>
    public class PredictorParamDef
    {
        public const int None = 1;                  // フィルタ無し
        public const int TIFF_Predictor2 = 2;       // TIFF Predictor2
        public const int PNG_None = 10;             // PNG None
        public const int PNG_Sub = 11;              // PNG Sub
        public const int PNG_Up = 12;               // PNG Up
        public const int PNG_Average = 13;          // PNG Average
        public const int PNG_Paeth = 14;            // PNG Paeth
        public const int PNG_Optimum = 15;          // 最適な方式を使用する
    }

    /// <summary>
    /// Keys of conflictEmbedFontsTypeTable. NoEmbed (3) has no entry there, so it must be handled
    /// before the table is indexed.
    /// </summary>
    public class EmbeddedFontsTypeParamDef
    {
        public const int All = 0;                   // すべてのフォントを埋め込む
        public const int Region = 1;                // 地域に合わせて最適化して埋め込む
        public const int Custom = 2;                // フォントを選択して埋め込む
        public const int NoEmbed = 3;               // 埋め込まない
    }

    public class OptimizeRegionParamDef
    {
        public const int Japan = 0;                 // 日本
        public const int Europe = 1;                // 欧州
    }

    /// <summary>
    /// For the JIS glyph table, Disable (0) is the code that sets a flag.
    /// </summary>
    public class EmbedDifferentJISGlyphParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    /// <summary>
    /// For the backslash table, Disable (0) is likewise the code that sets a flag.
    /// </summary>
    public class EmbedBackslashParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    /// <summary>
    /// Keys of conflictSecurityTypeTable. Password (1) and PKI (2) each set their own bit.
    /// </summary>
    public class SecurityTypeParamDef
    {
        public const int None = 0;                  // なし
        public const int Password = 1;              // パスワードによるセキュリティ
        public const int PKI = 2;                   // 証明書によるセキュリティ
    }

    public class UserPasswordFlagDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    public class OwnerPasswordFlagDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    /// <summary>
    /// Certificate revocation check mode: 0 to 2, with 2 using only cached data.
    /// </summary>
    public class CRLValidateModeParamDef
    {
        public const int CRL = 0;                   // CRL
        public const int OCSP = 1;                  // OCSP
        public const int CACHEONLY = 2;             // キャッシュのみ
    }

    /// <summary>
    /// 0 stops processing on a certificate validation error. 1 continues.
    /// </summary>
    public class ValidateErrorHandlingParamDef
    {
        public const int Break = 0;                 // 証明書の検証エラー時は処理中断する
        public const int OtherContinue = 1;         // 処理を継続する
    }

    public class PKILaterSettingFlagParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }

    /// <summary>
    /// Keys of conflictEncryptLevelTable. There is no "none" code, so every value maps to an
    /// encryption flag.
    /// </summary>
    public class EncryptLevelParamDef
    {
        public const int RC4_128 = 0;               // RC4-128
        public const int AES_128_v2 = 1;            // AES-128-V2
        public const int AES_256 = 2;               // AES-256
    }

    public class EncryptStringParamDef
    {
        public const int Disable = 0;               // しない
        public const int Enable = 1;                // する
    }
}
