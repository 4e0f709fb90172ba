/*
 * Holds the bit flags for PDF output settings, a mask and an error code for each flag, and small
 * tables that turn an integer setting code into a flag and mask pair. Each BIT_FLAG_ constant is a
 * distinct power of two in a long, so several chosen settings can be ORed into one value and
 * tested bit by bit. The per-setting tables are keyed by the ParamDef codes or by plain 0/1
 * switches. They return a FlagOfBitAndConflict whose BitFlag is one of the flags here and whose
 * ConflictFlag is the matching mask. GetBitFlagError turns a combined flag value into one error
 * code from bitFlagErrortable.
 */
using System.Collections.Generic;
// organize-imports-ignore

namespace SolriRix.PrintTicket
{
    /// <summary>
    /// 取得排他設定マスクデータ（ビット値定義用）
    /// </summary>
    public static class TORNERIAConflict
    {
        /// <summary>
        /// Zero means no flag is set. The tables use it for settings that contribute nothing, and
        /// GetBitFlagError both checks for it and returns it.
        /// </summary>
        public const long BIT_FLAG_NOTHING = 0;

        #region ビット値定義
        /// <summary>
        /// PDFバージョン1.3
        /// </summary>
        public const long BIT_FLAG_PDFVERSION_13 = (1 << 0);
        /// <summary>
        /// PDFバージョン1.4
        /// </summary>
        public const long BIT_FLAG_PDFVERSION_14 = (1 << 1);
        /// <summary>
        /// PDFバージョン1.5
        /// </summary>
        public const long BIT_FLAG_PDFVERSION_15 = (1 << 2);
        /// <summary>
        /// PDFバージョン1.6
        /// </summary>
        public const long BIT_FLAG_PDFVERSION_16 = (1 << 3);
        /// <summary>
        /// PDFバージョン1.7
        /// </summary>
        public const long BIT_FLAG_PDFVERSION_17 = (1 << 4);
        /// <summary>
        /// PDFバージョン2.0
        /// </summary>
        public const long BIT_FLAG_PDFVERSION_20 = (1 << 5);

        /// <summary>
        /// ウェブ最適化ＯＮ
        /// </summary>
        public const long BIT_FLAG_WEBOPTIMIZATION_ON = (1 << 6);
        /// <summary>
        /// リンク設定ＯＮ
        /// </summary>
        public const long BIT_FLAG_LINK_ON = (1 << 7);

        /// <summary>
        /// 保存ダイアログ表示ＯＮ
        /// </summary>
        public const long BIT_FLAG_SAVEDIALOG_ON = (1 << 8);
        /// <summary>
        /// 上書き方法
        /// </summary>
        public const long BIT_FLAG_OVERWRITE_WARNINGDIALOG = (1 << 9);

        /// <summary>
        /// PDFオブジェクト圧縮
        /// </summary>
        public const long BIT_FLAG_PDFOBJCOMP_STRUCTINFO = (1 << 10);
        /// <summary>
        /// Second option of the object-compression group. Like every flag here it owns a bit of its
        /// own, so StructInfo (1 &lt;&lt; 10) and Object (1 &lt;&lt; 11) can be told apart even
        /// when both are ORed into one value.
        /// </summary>
        public const long BIT_FLAG_PDFOBJCOMP_OBJECT = (1 << 11);

        /// <summary>
        /// ダウンサンプリングの設定
        /// </summary>
        public const long BIT_FLAG_DOWNSAMPL_BILINEAR = (1 << 12);
        /// <summary>
        /// The three downsampling methods take adjacent bits 12 to 14. DownsamplingParamDef.None
        /// has no bit and maps to BIT_FLAG_NOTHING in conflictDownsamplingTable.
        /// </summary>
        public const long BIT_FLAG_DOWNSAMPL_BICUBIC = (1 << 13);
        /// <summary>
        /// Last downsampling bit. Lanczos is 1 &lt;&lt; 14 = 16384.
        /// </summary>
        public const long BIT_FLAG_DOWNSAMPL_LANCZOS = (1 << 14);

        /// <summary>
        /// カラー画像の圧縮方式の設定
        /// </summary>
        public const long BIT_FLAG_COLORMETHOD_JPEG2000 = (1 << 15);

        /// <summary>
        /// モノクロ画像の圧縮方式の設定
        /// </summary>
        public const long BIT_FLAG_MONOCHROMEMETHOD_JBIG2 = (1 << 16);

        /// <summary>
        /// フォント埋め込みの設定
        /// </summary>
        public const long BIT_FLAG_EMBEDFONT_REGIONOPTIMIZATION = (1 << 17);
        /// <summary>
        /// Custom font embedding takes bit 18, next to region optimisation on bit 17.
        /// EmbeddedFontsTypeParamDef.All maps to no flag.
        /// </summary>
        public const long BIT_FLAG_EMBEDFONT_CUSTOM = (1 << 18);

        /// <summary>
        /// 異体字JISグリフ埋め込みの設定
        /// </summary>
        public const long BIT_FLAG_FONT_EMBEDDIFFERENTJISGLYPH_OFF = (1 << 19);

        /// <summary>
        /// \埋め込みの設定
        /// </summary>
        public const long BIT_FLAG_FONT_EMBEDBACKSLASH_OFF = (1 << 20);

        /// <summary>
        /// 高度なセキュリティの設定
        /// </summary>
        public const long BIT_FLAG_SECTYPE_PASS = (1 << 21);
        /// <summary>
        /// Certificate security takes bit 22, next to the password type on bit 21.
        /// SecurityTypeParamDef.None maps to no flag.
        /// </summary>
        public const long BIT_FLAG_SECTYPE_PKI = (1 << 22);

        /// <summary>
        /// 暗号化レベルの設定
        /// </summary>
        public const long BIT_FLAG_ENCLEVEL_128RC4 = (1 << 23);
        /// <summary>
        /// The three encryption levels take bits 23 to 25, and each EncryptLevelParamDef code maps
        /// to one of them.
        /// </summary>
        public const long BIT_FLAG_ENCLEVEL_128AES = (1 << 24);
        /// <summary>
        /// 256-bit AES is 1 &lt;&lt; 25 = 33554432, still inside the int range, so the plain int
        /// shift is enough here.
        /// </summary>
        public const long BIT_FLAG_ENCLEVEL_256AES = (1 << 25);

        /// <summary>
        /// 追加後パスワード権限の設定
        /// </summary>
        public const long BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON = (1 << 26);

        /// <summary>
        /// 追加後証明書権限の設定
        /// </summary>
        public const long BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON = (1 << 27);

        /// <summary>
        /// 透かしの設定
        /// </summary>
        public const long BIT_FLAG_WATERMARK_TEXT_NOT_100 = (1 << 28);
        /// <summary>
        /// The watermark flags take bits 28 to 30. Bit 30 (1073741824) is the last bit that an int
        /// shift can reach without turning negative.
        /// </summary>
        public const long BIT_FLAG_WATERMARK_IMAGE_NOT_100 = (1 << 29);
        /// <summary>
        /// Last flag written as an int shift. 1 &lt;&lt; 30 = 1073741824 is still positive, so it
        /// widens to the same long value.
        /// </summary>
        public const long BIT_FLAG_WATERMARK_PDF = (1 << 30);

        /// <summary>
        /// タイムスタンプの設定
        /// </summary>
        public const long BIT_FLAG_TIMESTAMPFLAG_ON = ((long)1 << 31);

        /// <summary>
        /// タイトル入力（空）
        /// </summary>
        public const long BIT_FLAG_TITLE_EMPTY = ((long)1 << 32);

        /// <summary>
        /// 先行PDFの情報を引き継ぐ
        /// </summary>
        public const long BIT_FLAG_TARGET_INFO_PRODUCERFLAG_ON = ((long)1 << 33);
        /// <summary>
        /// From bit 31 upward the 1 is cast to long before shifting. An int 1 &lt;&lt; 31 gives
        /// int.MinValue, which widens to a negative long. An int 1 &lt;&lt; 32 wraps to 1, because
        /// C# masks an int shift count to five bits, and that would collide with
        /// BIT_FLAG_PDFVERSION_13.
        /// </summary>
        public const long BIT_FLAG_TARGET_INFO_CREATORMODEFLAG_ON = ((long)1 << 34);
        /// <summary>
        /// The TARGET_INFO flags take consecutive bits 33 to 38. Only the title flag is reachable
        /// through conflictTargetTable.
        /// </summary>
        public const long BIT_FLAG_TARGET_INFO_KEYWORDFLAG_ON = ((long)1 << 35);
        public const long BIT_FLAG_TARGET_INFO_SUBJECTFLAG_ON = ((long)1 << 36);
        public const long BIT_FLAG_TARGET_INFO_AUTHOREFLAG_ON = ((long)1 << 37);
        public const long BIT_FLAG_TARGET_INFO_TITLEFLAG_ON = ((long)1 << 38);

        /// <summary>
        /// ＰＤＦ/Ａ展開
        /// </summary>
        public const long BIT_FLAG_STANDARD_A_1B = ((long)1 << 39);
        /// <summary>
        /// The standard flags take bits 39 to 45. conflictStandardTypeTable codes 1 to 7 map to
        /// them in this order.
        /// </summary>
        public const long BIT_FLAG_STANDARD_A_2B = ((long)1 << 40);
        public const long BIT_FLAG_STANDARD_A_3B = ((long)1 << 41);
        public const long BIT_FLAG_STANDARD_X_1A_2001 = ((long)1 << 42);
        public const long BIT_FLAG_STANDARD_X_1A_2003 = ((long)1 << 43);
        public const long BIT_FLAG_STANDARD_X_3_2002 = ((long)1 << 44);
        public const long BIT_FLAG_STANDARD_X_3_2003 = ((long)1 << 45);

        /// <summary>
        /// 定型枠の設定
        /// </summary>
        public const long BIT_FLAG_ENFORCE_ENTRY = ((long)1 << 46);

        /// <summary>
        /// プレビュー（ビューワ）表示
        /// </summary>
        public const long BIT_FLAG_PREVIEW_ON = ((long)1 << 47);

        /// <summary>
        /// サイレントモード
        /// </summary>
        public const long BIT_FLAG_SILENTMODE_ON = ((long)1 << 48);

        /// <summary>
        /// タイムスタンプ見えない署名
        /// </summary>
        public const long BIT_FLAG_TIMESTAMP_VISIBLE_SIGN = ((long)1 << 49);
        #endregion

        #region 排他マスク定義
        /// <summary>
        /// Paired with BIT_FLAG_NOTHING in every table entry for a setting that sets no flag.
        /// </summary>
        public const long NO_CONFLCT = 0L;
        /// <summary>
        /// Each mask below is the value bitFlagConfictTable stores for the BIT_FLAG_ constant of
        /// the same suffix. The masks are kept as decimal literals, so changing one means
        /// recomputing the whole number.
        /// </summary>
        public const long PDFVERSION_13 = 70370677787648L;
        public const long PDFVERSION_14 = 92360105036800L;
        public const long PDFVERSION_15 = 136889247989760L;
        public const long PDFVERSION_16 = 136889231212544L;
        public const long PDFVERSION_17 = 136889197658112L;
        public const long PDFVERSION_20 = 70360380735488L;
        /// <summary>
        /// Web optimisation's mask is a lone value not shared with any other setting.
        /// </summary>
        public const long WEBOPTIMIZATION_ON = 2147483648L;
        public const long LINK_ON = 65970697666560L;
        /// <summary>
        /// SAVEDIALOG_ON, OVERWRITE_WARNINGDIALOG and PREVIEW_ON hold the same number, so editing
        /// one does not change the others.
        /// </summary>
        public const long SAVEDIALOG_ON = 281474976710656L;
        public const long OVERWRITE_WARNINGDIALOG = 281474976710656L;
        /// <summary>
        /// Both object-compression masks, COLORMETHOD_JPEG2000 and WATERMARK_PDF all share
        /// 66520453480451.
        /// </summary>
        public const long PDFOBJCOMP_STRUCTINFO = 66520453480451L;
        public const long PDFOBJCOMP_OBJECT = 66520453480451L;
        /// <summary>
        /// The three downsampling masks share 65970697666560 with LINK_ON, MONOCHROMEMETHOD_JBIG2
        /// and TITLE_EMPTY.
        /// </summary>
        public const long DOWNSAMPL_BILINEAR = 65970697666560L;
        public const long DOWNSAMPL_BICUBIC = 65970697666560L;
        public const long DOWNSAMPL_LANCZOS = 65970697666560L;
        public const long COLORMETHOD_JPEG2000 = 66520453480451L;
        public const long MONOCHROMEMETHOD_JBIG2 = 65970697666560L;
        /// <summary>
        /// The four font-related masks share one value, 69818988363776.
        /// </summary>
        public const long EMBEDFONT_REGIONOPTIMIZATION = 69818988363776L;
        public const long EMBEDFONT_CUSTOM = 69818988363776L;
        public const long FONT_EMBEDDIFFERENTJISGLYPH_OFF = 69818988363776L;
        public const long FONT_EMBEDBACKSLASH_OFF = 69818988363776L;
        /// <summary>
        /// SECTYPE_PKI is this value plus 3, so the two security masks differ only in their lowest
        /// two bits.
        /// </summary>
        public const long SECTYPE_PASS = 632768941785088L;
        public const long SECTYPE_PKI = 632768941785091L;
        /// <summary>
        /// The encryption masks are small numbers: 32, 39 and 15. Each one covers only low bits.
        /// </summary>
        public const long ENCLEVEL_128RC4 = 32L;
        public const long ENCLEVEL_128AES = 39L;
        public const long ENCLEVEL_256AES = 15L;
        /// <summary>
        /// Both permission masks equal 32, the same as ENCLEVEL_128RC4 and every TARGET_INFO mask.
        /// </summary>
        public const long SECPASSPERMIT_ACCESSIBILITY_ON = 32L;
        public const long SECPKIPERMIT_ACCESSIBILITY_ON = 32L;
        /// <summary>
        /// The text and image watermark masks are equal. The PDF watermark mask is 2 larger.
        /// </summary>
        public const long WATERMARK_TEXT_NOT_100 = 66520453480449L;
        public const long WATERMARK_IMAGE_NOT_100 = 66520453480449L;
        public const long WATERMARK_PDF = 66520453480451L;
        /// <summary>
        /// The timestamp mask is the font masks' shared value plus 64.
        /// </summary>
        public const long TIMESTAMPFLAG_ON = 69818988363840L;
        public const long TITLE_EMPTY = 65970697666560L;
        /// <summary>
        /// All six TARGET_INFO masks are 32.
        /// </summary>
        public const long TARGET_INFO_PRODUCERFLAG_ON = 32L;
        public const long TARGET_INFO_CREATORMODEFLAG_ON = 32L;
        public const long TARGET_INFO_KEYWORDFLAG_ON = 32L;
        public const long TARGET_INFO_SUBJECTFLAG_ON = 32L;
        public const long TARGET_INFO_AUTHOREFLAG_ON = 32L;
        public const long TARGET_INFO_TITLEFLAG_ON = 32L;
        /// <summary>
        /// The standard masks differ from one another. X_3_2002's mask, 8329851070, is far smaller
        /// than the others in the group.
        /// </summary>
        public const long STANDARD_A_1B = 70372779002940L;
        public const long STANDARD_A_2B = 70370899918880L;
        public const long STANDARD_A_3B = 70370899918880L;
        public const long STANDARD_X_1A_2001 = 70377074064574L;
        public const long STANDARD_X_1A_2003 = 70377074064572L;
        public const long STANDARD_X_3_2002 = 8329851070L;
        public const long STANDARD_X_3_2003 = 70377074064572L;
        /// <summary>
        /// Mask for the enforced entry frame setting.
        /// </summary>
        public const long ENFORCE_ENTRY = 69818988363807L;
        public const long PREVIEW_ON = 281474976710656L;
        public const long SILENTMODE_ON = 140737488356096L;
        /// <summary>
        /// The visible-sign mask is 6291456, which fits in 23 bits.
        /// </summary>
        public const long TIMESTAMP_VISIBLE_SIGN = 6291456L;
        #endregion

        /// <summary>
        /// Maps each single flag bit to an error code. The codes run 0x80000301 to 0x80000332 in
        /// table order, with some entries using a 0x8005 prefix. The collection initializer calls
        /// Add, so a duplicate key throws ArgumentException while the type initialises, and the
        /// class then fails with TypeInitializationException on first use. GetBitFlagError is the
        /// reader here.
        /// </summary>
        internal static readonly Dictionary<long, long> bitFlagErrortable = new Dictionary<long, long>()
        {
            { BIT_FLAG_PDFVERSION_13,                   0x80000301L },
            { BIT_FLAG_PDFVERSION_14,                   0x80000302L },
            { BIT_FLAG_PDFVERSION_15,                   0x80000303L },
            { BIT_FLAG_PDFVERSION_16,                   0x80000304L },
            { BIT_FLAG_PDFVERSION_17,                   0x80000305L },
            { BIT_FLAG_PDFVERSION_20,                   0x80000306L },
            { BIT_FLAG_WEBOPTIMIZATION_ON,              0x80000307L },
            { BIT_FLAG_LINK_ON,                         0x80000308L },
            { BIT_FLAG_SAVEDIALOG_ON,                   0x80000309L },
            { BIT_FLAG_OVERWRITE_WARNINGDIALOG,         0x8000030AL },
            { BIT_FLAG_PDFOBJCOMP_STRUCTINFO,           0x8000030BL },
            { BIT_FLAG_PDFOBJCOMP_OBJECT,               0x8000030CL },
            { BIT_FLAG_DOWNSAMPL_BILINEAR,              0x8000030DL },
            { BIT_FLAG_DOWNSAMPL_BICUBIC,               0x8000030EL },
            { BIT_FLAG_DOWNSAMPL_LANCZOS,               0x8000030FL },
            { BIT_FLAG_COLORMETHOD_JPEG2000,            0x80000310L },
            { BIT_FLAG_MONOCHROMEMETHOD_JBIG2,          0x80000311L },
            { BIT_FLAG_EMBEDFONT_REGIONOPTIMIZATION,    0x80000312L },
            { BIT_FLAG_EMBEDFONT_CUSTOM,                0x80000313L },
            { BIT_FLAG_FONT_EMBEDDIFFERENTJISGLYPH_OFF, 0x80000314L },
            { BIT_FLAG_FONT_EMBEDBACKSLASH_OFF,         0x80000315L },
            { BIT_FLAG_SECTYPE_PASS,                    0x80000316L },
            { BIT_FLAG_SECTYPE_PKI,                     0x80000317L },
            { BIT_FLAG_ENCLEVEL_128AES,                 0x80000318L },
            { BIT_FLAG_ENCLEVEL_128RC4,                 0x80000319L },
            { BIT_FLAG_ENCLEVEL_256AES,                 0x8000031AL },
            { BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON,  0x8000031BL },
            { BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON,   0x8000031CL },
            { BIT_FLAG_WATERMARK_TEXT_NOT_100,          0x8000031DL },
            { BIT_FLAG_WATERMARK_IMAGE_NOT_100,         0x8000031EL },
            { BIT_FLAG_WATERMARK_PDF,                   0x8000031FL },
            { BIT_FLAG_TIMESTAMPFLAG_ON,                0x80000320L },
            { BIT_FLAG_TITLE_EMPTY,                     0x80050321L },
            { BIT_FLAG_TARGET_INFO_PRODUCERFLAG_ON,     0x80050322L },
            { BIT_FLAG_TARGET_INFO_CREATORMODEFLAG_ON,  0x80050323L },
            { BIT_FLAG_TARGET_INFO_KEYWORDFLAG_ON,      0x80050324L },
            { BIT_FLAG_TARGET_INFO_SUBJECTFLAG_ON,      0x80050325L },
            { BIT_FLAG_TARGET_INFO_AUTHOREFLAG_ON,      0x80050326L },
            { BIT_FLAG_TARGET_INFO_TITLEFLAG_ON,        0x80000327L },
            { BIT_FLAG_STANDARD_A_1B,                   0x80000328L },
            { BIT_FLAG_STANDARD_A_2B,                   0x80000329L },
            { BIT_FLAG_STANDARD_A_3B,                   0x8000032AL },
            { BIT_FLAG_STANDARD_X_1A_2001,              0x8000032BL },
            { BIT_FLAG_STANDARD_X_1A_2003,              0x8000032CL },
            { BIT_FLAG_STANDARD_X_3_2002,               0x8000032DL },
            { BIT_FLAG_STANDARD_X_3_2003,               0x8005032EL },
            { BIT_FLAG_ENFORCE_ENTRY,                   0x8000032FL },
            { BIT_FLAG_PREVIEW_ON,                      0x80000330L },
            { BIT_FLAG_SILENTMODE_ON,                   0x80000331L },
            { BIT_FLAG_TIMESTAMP_VISIBLE_SIGN,          0x80000332L }
        };

        /// <summary>
        /// Maps each single flag bit to its mask. It has the same fifty keys as bitFlagErrortable
        /// and the same duplicate-key rule.
        /// </summary>
        internal static readonly Dictionary<long, long> bitFlagConfictTable = new Dictionary<long, long>()
        {
            { BIT_FLAG_PDFVERSION_13,                   PDFVERSION_13 },
            { BIT_FLAG_PDFVERSION_14,                   PDFVERSION_14 },
            { BIT_FLAG_PDFVERSION_15,                   PDFVERSION_15 },
            { BIT_FLAG_PDFVERSION_16,                   PDFVERSION_16 },
            { BIT_FLAG_PDFVERSION_17,                   PDFVERSION_17 },
            { BIT_FLAG_PDFVERSION_20,                   PDFVERSION_20 },
            { BIT_FLAG_WEBOPTIMIZATION_ON,              WEBOPTIMIZATION_ON },
            { BIT_FLAG_LINK_ON,                         LINK_ON },
            { BIT_FLAG_SAVEDIALOG_ON,                   SAVEDIALOG_ON },
            { BIT_FLAG_OVERWRITE_WARNINGDIALOG,         OVERWRITE_WARNINGDIALOG },
            { BIT_FLAG_PDFOBJCOMP_STRUCTINFO,           PDFOBJCOMP_STRUCTINFO },
            { BIT_FLAG_PDFOBJCOMP_OBJECT,               PDFOBJCOMP_OBJECT },
            { BIT_FLAG_DOWNSAMPL_BILINEAR,              DOWNSAMPL_BILINEAR },
            { BIT_FLAG_DOWNSAMPL_BICUBIC,               DOWNSAMPL_BICUBIC },
            { BIT_FLAG_DOWNSAMPL_LANCZOS,               DOWNSAMPL_LANCZOS },
            { BIT_FLAG_COLORMETHOD_JPEG2000,            COLORMETHOD_JPEG2000 },
            { BIT_FLAG_MONOCHROMEMETHOD_JBIG2,          MONOCHROMEMETHOD_JBIG2 },
            { BIT_FLAG_EMBEDFONT_REGIONOPTIMIZATION,    EMBEDFONT_REGIONOPTIMIZATION },
            { BIT_FLAG_EMBEDFONT_CUSTOM,                EMBEDFONT_CUSTOM },
            { BIT_FLAG_FONT_EMBEDDIFFERENTJISGLYPH_OFF, FONT_EMBEDDIFFERENTJISGLYPH_OFF },
            { BIT_FLAG_FONT_EMBEDBACKSLASH_OFF,         FONT_EMBEDBACKSLASH_OFF },
            { BIT_FLAG_SECTYPE_PASS,                    SECTYPE_PASS },
            { BIT_FLAG_SECTYPE_PKI,                     SECTYPE_PKI },
            { BIT_FLAG_ENCLEVEL_128AES,                 ENCLEVEL_128AES },
            { BIT_FLAG_ENCLEVEL_128RC4,                 ENCLEVEL_128RC4 },
            { BIT_FLAG_ENCLEVEL_256AES,                 ENCLEVEL_256AES },
            { BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON,  SECPASSPERMIT_ACCESSIBILITY_ON },
            { BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON,   SECPKIPERMIT_ACCESSIBILITY_ON },
            { BIT_FLAG_WATERMARK_TEXT_NOT_100,          WATERMARK_TEXT_NOT_100 },
            { BIT_FLAG_WATERMARK_IMAGE_NOT_100,         WATERMARK_IMAGE_NOT_100 },
            { BIT_FLAG_WATERMARK_PDF,                   WATERMARK_PDF },
            { BIT_FLAG_TIMESTAMPFLAG_ON,                TIMESTAMPFLAG_ON },
            { BIT_FLAG_TITLE_EMPTY,                     TITLE_EMPTY },
            { BIT_FLAG_TARGET_INFO_PRODUCERFLAG_ON,     TARGET_INFO_PRODUCERFLAG_ON },
            { BIT_FLAG_TARGET_INFO_CREATORMODEFLAG_ON,  TARGET_INFO_CREATORMODEFLAG_ON },
            { BIT_FLAG_TARGET_INFO_KEYWORDFLAG_ON,      TARGET_INFO_KEYWORDFLAG_ON },
            { BIT_FLAG_TARGET_INFO_SUBJECTFLAG_ON,      TARGET_INFO_SUBJECTFLAG_ON },
            { BIT_FLAG_TARGET_INFO_AUTHOREFLAG_ON,      TARGET_INFO_AUTHOREFLAG_ON },
            { BIT_FLAG_TARGET_INFO_TITLEFLAG_ON,        TARGET_INFO_TITLEFLAG_ON },
            { BIT_FLAG_STANDARD_A_1B,                   STANDARD_A_1B },
            { BIT_FLAG_STANDARD_A_2B,                   STANDARD_A_2B },
            { BIT_FLAG_STANDARD_A_3B,                   STANDARD_A_3B },
            { BIT_FLAG_STANDARD_X_1A_2001,              STANDARD_X_1A_2001 },
            { BIT_FLAG_STANDARD_X_1A_2003,              STANDARD_X_1A_2003 },
            { BIT_FLAG_STANDARD_X_3_2002,               STANDARD_X_3_2002 },
            { BIT_FLAG_STANDARD_X_3_2003,               STANDARD_X_3_2003 },
            { BIT_FLAG_ENFORCE_ENTRY,                   ENFORCE_ENTRY },
            { BIT_FLAG_PREVIEW_ON,                      PREVIEW_ON },
            { BIT_FLAG_SILENTMODE_ON,                   SILENTMODE_ON },
            { BIT_FLAG_TIMESTAMP_VISIBLE_SIGN,          TIMESTAMP_VISIBLE_SIGN }
        };

        /// <summary>
        /// Returns an error code for a combined flag value. Zero returns zero. Otherwise it returns
        /// the code of the first bitFlagErrortable entry whose bit is set. If none of the set bits
        /// is a key, it returns 0x80000000. Example: 128 (BIT_FLAG_LINK_ON) returns 0x80000308.
        /// </summary>
        internal static long GetBitFlagError(long conflictFlag)
        {
            // Without this early return, zero would match no key and fall through to 0x80000000
            // instead of reporting no error.
            if (conflictFlag == BIT_FLAG_NOTHING)
            {
                return BIT_FLAG_NOTHING;
            }

            // When several known bits are set, only one code comes back: the code of the matching
            // entry the enumeration reaches first.
            foreach (KeyValuePair<long, long> errorFlagAndConflict in bitFlagErrortable)
            {
                // Every key is a positive power of two no higher than 1 << 49, so a non-zero AND
                // result is always greater than zero. This holds even when the argument's sign bit
                // is set.
                if ((conflictFlag & errorFlagAndConflict.Key) > 0)
                {
                    // Example: 2 | 128 (PDF 1.4 and link) matches two keys, but only one of their
                    // codes is returned.
                    return errorFlagAndConflict.Value;
                }
            }
            // Reached when only bits outside the table are set, for example 1L << 50.
            return 0x80000000L;
        }

        /// <summary>
        /// One table result: the bit to OR into the combined flags and the mask from
        /// bitFlagConfictTable's counterpart. The setters are public and the table instances are
        /// shared, so changing a returned object changes every later lookup of that key.
        /// </summary>
        public class FlagOfBitAndConflict
        {
            public long BitFlag { get; set; }
            public long ConflictFlag { get; set; }
        }

        /// <summary>
        /// Key 0 maps to no flag and key 1 to the link flag. Reading any other key through the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictLinkFlagTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT }},
            { 1,
                new FlagOfBitAndConflict { BitFlag = TORNERIAConflict.BIT_FLAG_LINK_ON, 
                                           ConflictFlag = TORNERIAConflict.LINK_ON } }
        };

        /// <summary>
        /// Keyed by EmbeddedFontsTypeParamDef. NoEmbed (3) has no entry, so an indexer lookup with
        /// 3 throws KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictEmbedFontsTypeTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { EmbeddedFontsTypeParamDef.All,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { EmbeddedFontsTypeParamDef.Region,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_EMBEDFONT_REGIONOPTIMIZATION,
                                           ConflictFlag = EMBEDFONT_REGIONOPTIMIZATION } },
            { EmbeddedFontsTypeParamDef.Custom,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_EMBEDFONT_CUSTOM,
                                           ConflictFlag = EMBEDFONT_CUSTOM } }
        };

        /// <summary>
        /// Here Disable sets a flag and Enable sets none, the reverse of the on/off tables.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictEmbedDifferentJISGlyphTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { EmbedDifferentJISGlyphParamDef.Disable,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_FONT_EMBEDDIFFERENTJISGLYPH_OFF,
                                           ConflictFlag = FONT_EMBEDDIFFERENTJISGLYPH_OFF } },
            { EmbedDifferentJISGlyphParamDef.Enable,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } }
        };

        /// <summary>
        /// Same inverted pattern as the JIS glyph table: turning backslash embedding off sets bit
        /// 20.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictEmbedBackslashTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { EmbedBackslashParamDef.Disable,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_FONT_EMBEDBACKSLASH_OFF,
                                           ConflictFlag = FONT_EMBEDBACKSLASH_OFF } },
            { EmbedBackslashParamDef.Enable,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } }
        };

        /// <summary>
        /// Code 0 means no standard. Codes 1 to 7 map to the standard flags in bit order, from A_1B
        /// (bit 39) to X_3_2003 (bit 45).
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictStandardTypeTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_STANDARD_A_1B,
                                           ConflictFlag = STANDARD_A_1B } },
            { 2,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_STANDARD_A_2B,
                                           ConflictFlag = STANDARD_A_2B } },
            { 3,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_STANDARD_A_3B,
                                           ConflictFlag = STANDARD_A_3B } },
            { 4,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_STANDARD_X_1A_2001,
                                           ConflictFlag = STANDARD_X_1A_2001 } },
            { 5,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_STANDARD_X_1A_2003,
                                           ConflictFlag = STANDARD_X_1A_2003 } },
            { 6,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_STANDARD_X_3_2002,
                                           ConflictFlag = STANDARD_X_3_2002 } },
            { 7,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_STANDARD_X_3_2003,
                                           ConflictFlag = STANDARD_X_3_2003 } }
        };

        /// <summary>
        /// 0 is off. 1 sets the silent-mode bit 48.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictSilentModeTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_SILENTMODE_ON,
                                           ConflictFlag = SILENTMODE_ON } }
        };

        /// <summary>
        /// Keyed by PDFObjectCompressionTypeParamDef. None maps to no flag.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictPDFObjectCompressionTypeTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { PDFObjectCompressionTypeParamDef.None,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { PDFObjectCompressionTypeParamDef.StructInfoCompress,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_PDFOBJCOMP_STRUCTINFO,
                                           ConflictFlag = PDFOBJCOMP_STRUCTINFO } },
            { PDFObjectCompressionTypeParamDef.ObjectCompress,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_PDFOBJCOMP_OBJECT,
                                           ConflictFlag = PDFOBJCOMP_OBJECT } }
        };

        /// <summary>
        /// Keyed by DownsamplingParamDef. None maps to no flag, and each method sets its own bit.
        /// The mask is the same shared value for every method.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictDownsamplingTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { DownsamplingParamDef.None,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { DownsamplingParamDef.Bilinear,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_DOWNSAMPL_BILINEAR,
                                           ConflictFlag = DOWNSAMPL_BILINEAR } },
            { DownsamplingParamDef.Bicubic,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_DOWNSAMPL_BICUBIC,
                                           ConflictFlag = DOWNSAMPL_LANCZOS } },
            { DownsamplingParamDef.Lanczos,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_DOWNSAMPL_LANCZOS,
                                           ConflictFlag = DOWNSAMPL_LANCZOS } }
        };

        /// <summary>
        /// Of the five colour compression codes, only Jpeg2000 (4) produces a flag.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictColorCompressMethodTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { ColorCompressMethodParamDef.None,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { ColorCompressMethodParamDef.Auto,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { ColorCompressMethodParamDef.Zip,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { ColorCompressMethodParamDef.Jpeg,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { ColorCompressMethodParamDef.Jpeg2000,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_COLORMETHOD_JPEG2000,
                                           ConflictFlag = COLORMETHOD_JPEG2000 } }
        };

        /// <summary>
        /// Of the six monochrome compression codes, only JBIG2 (5) produces a flag.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictMonochromeCompressMethodTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { MonoCompressMethodParamDef.None,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { MonoCompressMethodParamDef.Auto,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { MonoCompressMethodParamDef.Zip,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { MonoCompressMethodParamDef.CCITT_G3,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { MonoCompressMethodParamDef.CCITT_G4,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { MonoCompressMethodParamDef.JBIG2,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_MONOCHROMEMETHOD_JBIG2,
                                           ConflictFlag = MONOCHROMEMETHOD_JBIG2 } }
        };

        /// <summary>
        /// 0 is off. 1 sets the preview bit 47.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictPreviewTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_PREVIEW_ON,
                                           ConflictFlag = PREVIEW_ON } }
        };

        /// <summary>
        /// 0 is off. 1 sets web optimisation bit 6.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictWebOptimizationTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_WEBOPTIMIZATION_ON,
                                           ConflictFlag = WEBOPTIMIZATION_ON } }
        };

        /// <summary>
        /// 0 is off. 1 sets timestamp bit 31.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictTimeStampFlagTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_TIMESTAMPFLAG_ON,
                                           ConflictFlag = TIMESTAMPFLAG_ON } }
        };

        /// <summary>
        /// The keys start at 1 and there is no entry for 0. Codes 2 and 3 both give the same
        /// visible-sign flag and mask, and 1 gives none.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictTimeStampVisibleSignTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 2,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_TIMESTAMP_VISIBLE_SIGN,
                                           ConflictFlag = TIMESTAMP_VISIBLE_SIGN } },
            { 3,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_TIMESTAMP_VISIBLE_SIGN,
                                           ConflictFlag = TIMESTAMP_VISIBLE_SIGN } }
        };

        /// <summary>
        /// Keyed by SecurityTypeParamDef. None sets nothing, Password sets bit 21 and PKI sets bit
        /// 22.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictSecurityTypeTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { SecurityTypeParamDef.None,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { SecurityTypeParamDef.Password,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_SECTYPE_PASS,
                                           ConflictFlag = SECTYPE_PASS } },
            { SecurityTypeParamDef.PKI,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_SECTYPE_PKI,
                                           ConflictFlag = SECTYPE_PKI } }
        };

        /// <summary>
        /// 0 is off. 1 sets password accessibility permission bit 26.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictPasswordPermissionTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_SECPASSPERMIT_ACCESSIBILITY_ON,
                                           ConflictFlag = SECPASSPERMIT_ACCESSIBILITY_ON } }
        };

        /// <summary>
        /// 0 is off. 1 sets certificate accessibility permission bit 27.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictPKIPermissionTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_SECPKIPERMIT_ACCESSIBILITY_ON,
                                           ConflictFlag = SECPKIPERMIT_ACCESSIBILITY_ON } }
        };

        /// <summary>
        /// Every EncryptLevelParamDef code sets a flag, because this table has no "none" entry.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictEncryptLevelTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { EncryptLevelParamDef.RC4_128,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_ENCLEVEL_128RC4,
                                           ConflictFlag = ENCLEVEL_128RC4 } },
            { EncryptLevelParamDef.AES_128_v2,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_ENCLEVEL_128AES,
                                           ConflictFlag = ENCLEVEL_128AES } },
            { EncryptLevelParamDef.AES_256,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_ENCLEVEL_256AES,
                                           ConflictFlag = ENCLEVEL_256AES } },
        };

        /// <summary>
        /// Only Warning (0) sets a flag. The other three overwrite modes contribute nothing.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictOverWriteTypeTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { OverwriteTypeParamDef.Warning,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_OVERWRITE_WARNINGDIALOG,
                                           ConflictFlag = OVERWRITE_WARNINGDIALOG } },
            { OverwriteTypeParamDef.Overwrite,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { OverwriteTypeParamDef.AppendExistPDF,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { OverwriteTypeParamDef.SequentialNo,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } }
        };

        /// <summary>
        /// Keyed by ShowSaveDialogParamDef. Enable sets save-dialog bit 8.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictShowSaveDialogTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { ShowSaveDialogParamDef.Disable,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { ShowSaveDialogParamDef.Enable,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_SAVEDIALOG_ON,
                                           ConflictFlag = SAVEDIALOG_ON } }
        };

        /// <summary>
        /// 0 is off. 1 sets the enforced-entry bit 46.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictInitialEnforceTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_ENFORCE_ENTRY,
                                           ConflictFlag = ENFORCE_ENTRY } }
        };

        /// <summary>
        /// Key 1 marks an empty title by setting bit 32.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictTitleTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_TITLE_EMPTY,
                                           ConflictFlag = TITLE_EMPTY } }
        };

        /// <summary>
        /// Key 1 sets only the title-inheritance flag. The producer, creator, keyword, subject and
        /// author flags are not produced by this table.
        /// </summary>
        internal static readonly Dictionary<int, FlagOfBitAndConflict> conflictTargetTable = new Dictionary<int, FlagOfBitAndConflict>()
        {
            { 0,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_NOTHING,
                                           ConflictFlag = NO_CONFLCT } },
            { 1,
                new FlagOfBitAndConflict { BitFlag = BIT_FLAG_TARGET_INFO_TITLEFLAG_ON,
                                           ConflictFlag = TARGET_INFO_TITLEFLAG_ON } }
        };
    }
}
