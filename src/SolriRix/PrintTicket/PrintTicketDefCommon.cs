/*
 * Holds compile-time constants for print-ticket settings and nothing else, with no methods and no
 * mutable state. Classes ending in ParamDef give integer codes for the choices a setting can take.
 * DefFeatureName, DefOptionName and DefScoredPropertyName give string names at three levels. The
 * Def-prefixed classes at the end each describe one setting: they join a feature, option and
 * scored-property name taken from those three classes, and add integer lower and upper limits and
 * a default, so everything known here about one setting sits in a single class.
 */
using System;
using System.Windows;
using System.Xml.Linq;

namespace SolriRix.PrintTicket
{
    /// <summary>
    /// Disable is 0 and Enable is 1, a pair that many classes below repeat, so a stored code turns
    /// into a bool with value == Enable. These classes declare only const members, so they act as
    /// named scopes for integers. C# copies a const value into every assembly that reads it at
    /// compile time, so a changed number reaches other assemblies only after they are rebuilt.
    /// </summary>
    public class EncryptStreamParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Uses the same 0/1 codes as EncryptStreamParamDef. The two classes are kept apart, so each
    /// setting can be renumbered on its own without touching the other.
    /// </summary>
    public class EncryptMetadataParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Unlike the Disable/Enable pairs, 0 here names a choice (All) rather than an off state. A
    /// zero value therefore selects something instead of switching a feature off.
    /// </summary>
    public class EncryptContentParamDef
    {
        public const int All = 0;
        public const int OtherMetadata = 1;
    }

    /// <summary>
    /// The codes rise with what is allowed: 0 forbids printing and 1 and 2 allow it at increasing
    /// quality. For example, value &gt;= LowResolution holds for 1 and 2 and fails only for
    /// Disallow.
    /// </summary>
    public class PrintPermissionParamDef
    {
        public const int Disallow = 0;
        public const int LowResolution = 1;
        public const int HighResolution = 2;
    }

    /// <summary>
    /// Five codes run without gaps from 0 to 4, so a valid value lies between Disallow and
    /// AllowEditPage. Zero denies here, as it does in PrintPermissionParamDef.
    /// </summary>
    public class EditPermissionParamDef
    {
        public const int Disallow = 0;
        public const int AllowExceptExtractPage = 1;
        public const int AllowCommentAndSigningSigfield = 2;
        public const int AllowSigningSigfield = 3;
        public const int AllowEditPage = 4;
    }

    /// <summary>
    /// None is 0, and each watermark source then takes one code from 1 to 3. These codes line up in
    /// order with the TextWatermark, ImageWatermark and PDFWatermark option names declared in
    /// DefOptionName.
    /// </summary>
    public class WatermarkTypeParamDef
    {
        public const int None = 0;
        public const int Text = 1;
        public const int Image = 2;
        public const int PDF = 3;
    }

    /// <summary>
    /// Only two placements exist, and 0 is Background, so a default of zero puts the object behind
    /// rather than in front.
    /// </summary>
    public class ForegroundParamDef
    {
        public const int Background = 0;
        public const int Front = 1;
    }

    /// <summary>
    /// The nine codes fill a 3-by-3 grid row by row, from top-left to bottom-right. The row is
    /// value / 3 and the column is value % 3. For example, Right = 5 gives row 1 and column 2, and
    /// Bottom_Left = 6 gives row 2 and column 0. Inserting a code would break this arithmetic.
    /// </summary>
    public class BasePositionParamDef
    {
        public const int Top_Left = 0;
        public const int Top = 1;
        public const int Top_Right = 2;
        public const int Left = 3;
        public const int Center = 4;
        public const int Right = 5;
        public const int Bottom_Left = 6;
        public const int Bottom = 7;
        public const int Bottom_Right = 8;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class TilingParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Four codes cover the combinations of bold and italic. BoldItalic (3) equals Bold (1) |
    /// Italic (2), so a test such as (style &amp; Bold) != 0 is true for both Bold and BoldItalic,
    /// and Standard (0) matches neither bit.
    /// </summary>
    public class FontStyleParamDef
    {
        public const int Standard = 0;
        public const int Bold = 1;
        public const int Italic = 2;
        public const int BoldItalic = 3;
    }

    /// <summary>
    /// Eight codes in which each value equals the digit in its name, from Mode0 = 0 to Mode7 = 7
    /// with no gaps. A valid value therefore satisfies Mode0 &lt;= value &lt;= Mode7.
    /// </summary>
    public class TextRenderingModeParamDef
    {
        public const int Mode0 = 0;
        public const int Mode1 = 1;
        public const int Mode2 = 2;
        public const int Mode3 = 3;
        public const int Mode4 = 4;
        public const int Mode5 = 5;
        public const int Mode6 = 6;
        public const int Mode7 = 7;
    }

    /// <summary>
    /// Three join styles numbered 0 to 2, with MiterJoin as the zero value.
    /// </summary>
    public class LineJoinStyleParamDef
    {
        public const int MiterJoin = 0;
        public const int RoundJoin = 1;
        public const int BevelJoin = 2;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class FixedAspectRatioParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class FitPageParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// The two codes are 0 and 2, and no constant here has the value 1. A range check from Normal
    /// to ImagePDF would therefore accept 1 as well, even though it has no name in this class.
    /// </summary>
    public class OutputModeParamDef
    {
        public const int Normal = 0;
        public const int ImagePDF = 2;
    }

    /// <summary>
    /// Three codes from 0 to 2. All (0) is the zero value, so an unset integer falls on it.
    /// </summary>
    public class ImagingPageSetParamDef
    {
        public const int All = 0;
        public const int PartialImaging = 1;
        public const int OnlySelectPage = 2;
    }

    public class EmbedTransparencyTextParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class TimeStampFlagParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class ProxyParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class AuthenticationModeParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class RevocationStatusParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class LogFlagParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class IgnoreErrorParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Four policies run from None (0) to OtherThanInvalidTSA (3) with no gaps. Zero is the none
    /// choice, so an unset integer matches None.
    /// </summary>
    public class CreationPolicyParamDef
    {
        public const int None = 0;
        public const int All = 1;
        public const int OnlyTSA = 2;
        public const int OtherThanInvalidTSA = 3;
    }

    /// <summary>
    /// Codes start at 1 and run to 23 with no gaps, so 0 matches no constant here. An integer left
    /// at its default of zero would not equal any zone.
    /// </summary>
    public class TimeZoneParamDef
    {
        /// <summary>
        /// DifferenceUTC takes the first code ahead of the named zones. DefOptionName lists a
        /// TimeZoneDifference option beside TimeZone.
        /// </summary>
        public const int DifferenceUTC = 1;
        public const int PST = 2;
        public const int PDT = 3;
        public const int MST = 4;
        public const int MDT = 5;
        public const int CST = 6;
        public const int CDT = 7;
        public const int EST = 8;
        public const int EDT = 9;
        public const int UTC = 10;
        public const int GMT = 11;
        public const int WET = 12;
        public const int BST = 13;
        public const int IST = 14;
        public const int WEST = 15;
        public const int CET = 16;
        public const int MEZ = 17;
        public const int CEST = 18;
        public const int MESZ = 19;
        public const int EET = 20;
        public const int EEST = 21;
        public const int JST = 22;
        public const int KST = 23;
    }

    /// <summary>
    /// Codes start at 1, so 0 matches none of the three imprint types.
    /// </summary>
    public class ImprintTypeParamDef
    {
        public const int Invisible = 1;
        public const int Circle = 2;
        public const int Rectangle = 3;
    }

    /// <summary>
    /// Like ImprintTypeParamDef, this class starts at 1. Its three codes run from 1 to 3, and 0 is
    /// not one of them.
    /// </summary>
    public class ImprintTransparencyParamDef
    {
        public const int FillWhite = 1;
        public const int FullTransparent = 2;
        public const int SemiTransparent = 3;
    }

    /// <summary>
    /// Fifteen codes in which each value equals the number in its name, from Format_1 = 1 to
    /// Format_15 = 15. There is no Format_0, so 0 is outside the set.
    /// </summary>
    public class DateFormatParamDef
    {
        public const int Format_1 = 1;
        public const int Format_2 = 2;
        public const int Format_3 = 3;
        public const int Format_4 = 4;
        public const int Format_5 = 5;
        public const int Format_6 = 6;
        public const int Format_7 = 7;
        public const int Format_8 = 8;
        public const int Format_9 = 9;
        public const int Format_10 = 10;
        public const int Format_11 = 11;
        public const int Format_12 = 12;
        public const int Format_13 = 13;
        public const int Format_14 = 14;
        public const int Format_15 = 15;
    }

    /// <summary>
    /// Four codes from Format_1 = 1 to Format_4 = 4, each equal to the number in its name. As with
    /// DateFormatParamDef, zero is not among them.
    /// </summary>
    public class TimeFormatParamDef
    {
        public const int Format_1 = 1;
        public const int Format_2 = 2;
        public const int Format_3 = 3;
        public const int Format_4 = 4;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class NeedLinkableParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class InversePageParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class LinkFlagParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Five line styles from 0 to 4, with Solid as the zero value. DefScoredPropertyName pairs
    /// LineStyle with a separate DashPattern name.
    /// </summary>
    public class LineStyleParamDef
    {
        public const int Solid = 0;
        public const int Dashed = 1;
        public const int Bevel = 2;
        public const int Inset = 3;
        public const int Under = 4;
    }

    /// <summary>
    /// Six codes from 0 to 5. Compare NonFullScreenPaeModeParamDef: Bookmark (1) and Thumbnail (2)
    /// match between the two classes, but OptionContents is 4 here and OptionContets is 3 there. A
    /// code copied from one class to the other is only right for those first values.
    /// </summary>
    public class PageModeParamDef
    {
        public const int None = 0;
        public const int Bookmark = 1;
        public const int Thumbnail = 2;
        public const int FullScreen = 3;
        public const int OptionContents = 4;
        public const int Attachment = 5;
    }

    /// <summary>
    /// Zero and the negative codes name modes that are not percentages. Every positive code equals
    /// the percentage in its name, for example Percent_125 = 125 and Percent_1000 = 1000. Because
    /// FitWidth (-1) and FitPage (-2) are negative, they can never collide with a percentage.
    /// </summary>
    public class ZoomParamDef
    {
        public const int None = 0;
        /// <summary>
        /// The sign is what separates fit modes from zoom levels, so a check such as value &gt; 0
        /// picks out exactly the percentage codes.
        /// </summary>
        public const int FitWidth = -1;
        public const int FitPage = -2;
        public const int Percent_25 = 25;
        public const int Percent_50 = 50;
        public const int Percent_75 = 75;
        public const int Percent_100 = 100;
        public const int Percent_125 = 125;
        public const int Percent_150 = 150;
        public const int Percent_200 = 200;
        public const int Percent_300 = 300;
        public const int Percent_400 = 400;
        public const int Percent_500 = 500;
        public const int Percent_750 = 750;
        public const int Percent_1000 = 1000;
    }

    /// <summary>
    /// Seven codes from 0 to 6. Each right-hand variant sits at a different offset from its
    /// left-hand one: TwoPageRight = TwoPageLeft + 3 and TwoColumnRight = TwoColumnLeft + 2. One
    /// cannot be derived from the other by a fixed step.
    /// </summary>
    public class PageLayoutParamDef
    {
        public const int None = 0;
        public const int SinglePage = 1;
        public const int TwoPageLeft = 2;
        public const int OneColumn = 3;
        public const int TwoColumnLeft = 4;
        public const int TwoPageRight = 5;
        public const int TwoColumnRight = 6;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class HideToolbarParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class HideMenubarParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class HideWindowUIParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class FitWindowParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// The class name starts with HCenter, while the matching option string in DefOptionName is
    /// CenterWindow. A search by one spelling will not find the other.
    /// </summary>
    public class HCenterWindowParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// The two codes pick a title source rather than switching anything off. Zero selects the PDF
    /// file name, so an unset integer shows the file name.
    /// </summary>
    public class DisplayDocTitleParamDef
    {
        public const int PDFFileName = 0;
        public const int DocInfoTitle = 1; 
    }

    /// <summary>
    /// Four codes from 0 to 3. They share Bookmark and Thumbnail with PageModeParamDef but number
    /// the last entry differently, as noted at PageModeParamDef.
    /// </summary>
    public class NonFullScreenPaeModeParamDef
    {
        public const int None = 0;
        public const int Bookmark = 1;
        public const int Thumbnail = 2;
        public const int OptionContets = 3;
    }

    /// <summary>
    /// Two reading directions, with left-to-right as the zero value.
    /// </summary>
    public class DirectionParamDef
    {
        public const int L2R = 0;
        public const int R2L = 1;
    }

    /// <summary>
    /// The five names are the standard PDF page boundary boxes, numbered 0 to 4 from MediaBox to
    /// ArtBox. ViewClipParamDef, PrintAreaParamDef and PrintClipParamDef repeat the same mapping.
    /// Changing a number in one class makes it disagree with the other three.
    /// </summary>
    public class ViewAreaParamDef
    {
        public const int MediaBox = 0;
        public const int CropBox = 1;
        public const int BleedBox = 2;
        public const int TrimBox = 3;
        public const int ArtBox = 4;
    }

    /// <summary>
    /// Same five box codes as ViewAreaParamDef, kept as a separate class for the ViewClip setting.
    /// </summary>
    public class ViewClipParamDef
    {
        public const int MediaBox = 0;
        public const int CropBox = 1;
        public const int BleedBox = 2;
        public const int TrimBox = 3;
        public const int ArtBox = 4;
    }

    /// <summary>
    /// Same five box codes as ViewAreaParamDef, kept as a separate class for the PrintArea setting.
    /// </summary>
    public class PrintAreaParamDef
    {
        public const int MediaBox = 0;
        public const int CropBox = 1;
        public const int BleedBox = 2;
        public const int TrimBox = 3;
        public const int ArtBox = 4;
    }

    /// <summary>
    /// Same five box codes as ViewAreaParamDef, kept as a separate class for the PrintClip setting.
    /// </summary>
    public class PrintClipParamDef
    {
        public const int MediaBox = 0;
        public const int CropBox = 1;
        public const int BleedBox = 2;
        public const int TrimBox = 3;
        public const int ArtBox = 4;
    }

    /// <summary>
    /// Only two choices exist, and zero is None.
    /// </summary>
    public class PrintScalingParamDef
    {
        public const int None = 0;
        public const int AppDefault = 1;
    }

    /// <summary>
    /// None (0) is kept apart from OneSide (1). A zero value therefore does not mean single-sided,
    /// and the two two-sided edges take 2 and 3.
    /// </summary>
    public class DuplexParamDef
    {
        public const int None = 0;
        public const int OneSide = 1;
        public const int TwoSidedShortEdge = 2;
        public const int TwoSidedLongEdge = 3;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class PickTrayByPDFSizeParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Zero is None. Codes 1 to 3 are the PDF/A levels and codes 4 to 7 are the PDF/X levels. For
    /// example, value &gt;= PDFX_1a_2001 picks out exactly the four PDF/X entries.
    /// </summary>
    public class StandardTypeParamDef
    {
        public const int None = 0;
        public const int PDFA_1b = 1;
        public const int PDFA_2b = 2;
        public const int PDFA_3b = 3;
        public const int PDFX_1a_2001 = 4;
        public const int PDFX_1a_2003 = 5;
        public const int PDFX_3_2002 = 6;
        public const int PDFX_3_2003 = 7;
    }

    /// <summary>
    /// Zero is Cancel, so an unset integer stops on a non-conforming document rather than carrying
    /// on.
    /// </summary>
    public class NotComplientHandlingParamDef
    {
        public const int Cancel = 0;
        public const int Continue = 1;
    }

    /// <summary>
    /// Profile codes run from sRGB = 0 to JapanColor2003P158WebCoated = 17 with no gaps, which
    /// gives eighteen profiles. The single negative code means no ICC profile, so value &lt; 0
    /// separates it from every profile.
    /// </summary>
    public class OutputIntentParamDef
    {
        public const int NoUseIccProfile = -1;
        public const int sRGB = 0;
        public const int AdobeRGB1998 = 1;
        public const int AppleRGB = 2;
        public const int ColorMatchRGB = 3;
        public const int USWebCoatedSWOPv2 = 4;
        public const int USWebUncoatedv2 = 5;
        public const int CoatedGRACoL2006 = 6;
        public const int WebCoatedSWOPGrade3Paper = 7;
        public const int WebCoatedSWOPGrade5Paper = 8;
        public const int CoatedFOGRA27 = 9;
        public const int WebCoatedFOGRA28 = 10;
        public const int UncoatedFOGRA29 = 11;
        public const int CoatedFOGRA39 = 12;
        public const int JapanWebCoatedAd = 13;
        public const int JapanColor2001Coated = 14;
        public const int JapanColor2001Uncoated = 15;
        public const int JapanColor2002Newspaper = 16;
        public const int JapanColor2003P158WebCoated = 17;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class PreviewParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class WebOptimizationParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class SilentModeParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Plain on/off pair: 0 disables and 1 enables.
    /// </summary>
    public class EventLogParamDef
    {
        public const int Disable = 0;
        public const int Enable = 1;
    }

    /// <summary>
    /// Integer codes for the two orientations. DefOptionName also holds Portrait and Landscape as
    /// strings, so the same choice exists both as a number here and as a name there.
    /// </summary>
    public class OrientationParamDef
    {
        public const int Portrait = 0;
        public const int Landscape = 1;
    }

    /// <summary>
    /// Each value equals the dots-per-inch figure in its name, for example Res300dpi = 300. The
    /// codes are not a contiguous range, so a value such as 200 falls between two entries and
    /// matches none.
    /// </summary>
    public class ResolutionParamDef
    {
        public const int Res72dpi = 72;
        public const int Res96dpi = 96;
        public const int Res150dpi = 150;
        public const int Res300dpi = 300;
        public const int Res600dpi = 600;
        public const int Res1200dpi = 1200;
        public const int Res2400dpi = 2400;
    }

    /// <summary>
    /// Declared without an access modifier, so the class is internal, unlike the public classes
    /// around it. Its 21 constants each hold a string that spells its own identifier. Each
    /// Def-prefixed descriptor below points its featureName at one of them.
    /// </summary>
    class DefFeatureName
    {
        public const string DocumentOutputInfo = "DocumentOutputInfo";                  //文書出力情報
        public const string PageInformation = "PageInformation";                        //ページ情報
        public const string PageCompression = "PageCompression";                        //ページ圧縮
        public const string PageFont = "PageFont";                                      //ページフォント
        public const string DocumentSecurity = "DocumentSecurity";                      //文書セキュリティ
        public const string PageWatermark = "PageWatermark";                            //透かし
        public const string DocumentOutputImage = "DocumentOutputImage";                //PDF 画像イメージ化
        public const string DocumentTimeStamp = "DocumentTimeStamp";                    //タイムスタンプ
        public const string DocumentInfo = "DocumentInfo";                              //文書情報
        public const string PageLink = "PageLink";                                      //ページリンク
        public const string DocumentInitialInfo = "DocumentInitialInfo";                //初期表示オプション
        public const string DocumentStandard = "DocumentStandard";                      //文書準拠
        public const string DocumentPostProcessing = "DocumentPostProcessing";          //後処理
        public const string PageMediaSize = "PageMediaSize";                            //用紙サイズ
        public const string PageOrientation = "PageOrientation";                        //用紙向き
        public const string JobInputBin = "JobInputBin";                                //用紙トレイ
        public const string PageResolution = "PageResolution";                          //解像度（出力解像度）
        public const string PageOutputColor = "PageOutputColor";                        //カラー出力
        public const string DocumentDriverBehavior = "DocumentDriverBehavior";          //ドライバ動作
        public const string DocumentReserved = "DocumentReserved";                      //予約項目
        public const string DocumentCommand = "DocumentCommand";                        //コマンド起動
    }

    /// <summary>
    /// Internal like DefFeatureName, and again every value spells its identifier. Many of these
    /// strings also appear, with the same value, in DefScoredPropertyName. The string alone
    /// therefore does not tell which level a name belongs to; only the class it is read from does.
    /// </summary>
    class DefOptionName
    {
        public const string TempOutputPath = "TempOutputPath";                          //一時出力先
        public const string OutputPath = "OutputPath";                                  //出力ファイルパス
        public const string OverWriteType = "OverWriteType";                            //上書きファイル
        public const string ShowSaveDialog = "ShowSaveDialog";                          //保存ダイアログ
        public const string AddDateFileName = "AddDateFileName";                        //出力ファイル名に日付を付加
        public const string PDFVersion = "PDFVersion";                                  //PDF 出力バージョン
        public const string Margin = "Margin";                                          //余白
        public const string RemoveBlankPage = "RemoveBlankPage";                        //白紙を除去
        public const string Scale = "Scale";                                            //拡大縮小
        public const string ColorType = "ColorType";                                    //カラーページ／モノクロページ
        public const string PaperName = "PaperName";                                    //PDF用紙サイズ
        public const string CompressContents = "CompressContents";                      //ページ情報の圧縮
        public const string CompressStreamAsAscii = "CompressStreamAsAscii";            //フォント情報のアスキー表現
        public const string PDFObjectCompressionType = "PDFObjectCompressionType";      //PDF オブジェクト圧縮
        public const string Downsampling = "Downsampling";                              //ダウンサンプリング
        public const string DownsamplingDPI = "DownsamplingDPI";                        //ダウンサンプリングDPI
        /// <summary>
        /// DefScoredPropertyName also declares Color with the identical string. The two constants
        /// are equal but belong to different levels of the naming scheme.
        /// </summary>
        public const string Color = "Color";                                            //Color
        public const string Monochrome = "Monochrome";                                  //Mono
        public const string Predictor = "Predictor";                                    //Predictor
        public const string EmbedFontsType = "EmbedFontsType";                          //全埋め込み／部分埋め込み／埋め込みなし
        public const string OptimizeRegion = "OptimizeRegion";                          //文字有効範囲を最適化
        public const string EmbeddedFontList = "EmbeddedFontList";                      //指定フォント
        public const string EmbedDifferentJISGlyph = "EmbedDifferentJISGlyph";          //JIS非互換文字該当文字を埋め込み
        public const string EmbedBackslash = "EmbedBackslash";                          //バックスラッシュマークを埋め込みフォントにする
        public const string SecurityType = "SecurityType";                              //暗号化タイプ
        public const string Password = "Password";                                      //パスワード
        public const string PKI = "PKI";                                                //PKI
        public const string EncryptLevel = "EncryptLevel";                              //暗号化強度
        public const string EncryptString = "EncryptString";                            //文字列
        public const string EncryptStream = "EncryptStream";                            //ストリーム
        public const string EncryptMetadata = "EncryptMetadata";                        //メタデータ
        public const string WatermarkType = "WatermarkType";                            //透かし
        public const string Position = "Position";                                      //設置位置
        public const string Decoration = "Decoration";                                  //装飾
        public const string TextWatermark = "TextWatermark";                            //文字列
        public const string ImageWatermark = "ImageWatermark";                          //画像ファイル
        public const string PDFWatermark = "PDFWatermark";                              //PDFファイル
        public const string OutputMode = "OutputMode";                                  //出力モード
        public const string ImagingPageSet = "ImagingPageSet";                          //複数ページの取り扱い
        public const string ImagingRange = "ImagingRange";                              //ページ指定
        public const string EmbedTransparencyText = "EmbedTransparencyText";            //透明な文字情報を付加する
        public const string TimeStampFlag = "TimeStampFlag";                            //タイムスタンプ付加オプション
        public const string LicenseFilePath = "LicenseFilePath";                        //ライセンスファイルのパス
        public const string LicensePasswordSL = "LicensePasswordSL";                    //Software Lisence 認証用パスワード
        public const string LicensePassword = "LicensePassword";                        //ライセンスファイルパスワード
        public const string ServerURL = "ServerURL";                                    //サーバ URL
        public const string TimeOut = "TimeOut";                                        //タイムアウト時間
        public const string Proxy = "Proxy";                                            //プロキシを利用する
        public const string AuthenticationMode = "AuthenticationMode";                  //認証モード
        public const string RevocationStatus = "RevocationStatus";                      //失効状態確認
        public const string LogFlag = "LogFlag";                                        //ログ機能オプション
        public const string LogPath = "LogPath";                                        //ログ保存先
        public const string IgnoreError = "IgnoreError";                                //エラー発生時の動作オプション
        public const string CreationPolicy = "CreationPolicy";                          //タイムスタンプ付加のポリシー
        public const string TimeZone = "TimeZone";                                      //タイムゾーン
        public const string TimeZoneDifference = "TimeZoneDifference";                  //時差(UTC)
        public const string ImprintType = "ImprintType";                                //刻印
        public const string ImprintTransparency = "ImprintTransparency";                //刻印透過モード
        public const string ImprintPage = "ImprintPage";                                //刻印ページ
        public const string ImprintPointX = "ImprintPointX";                            //配置位置_X
        public const string ImprintPointY = "ImprintPointY";                            //配置位置_Y
        public const string DateFormat = "DateFormat";                                  //日付表示
        public const string TimeFormat = "TimeFormat";                                  //時刻表示
        public const string NeedLinkable = "NeedLinkable";                              //リンク情報付加オプション
        public const string Title = "Title";                                            //文書タイトル
        public const string Author = "Author";                                          //著者
        public const string Subject = "Subject";                                        //件名
        public const string Keywords = "Keywords";                                      //キーワード
        public const string Target = "Target";                                          //リンク先ファイル名
        public const string LinkFlag = "LinkFlag";                                      //リンクの表示モード
        public const string Appearance = "Appearance";                                  //リンクの枠線と色
        public const string TextColor = "TextColor";                                    //リンク文字列の色
        public const string PageMode = "PageMode";                                      //起動時のパネル
        public const string Zoom = "Zoom";                                              //起動時の倍率
        public const string PageLayout = "PageLayout";                                  //起動時のページ配置
        public const string DisplayPage = "DisplayPage";                                //起動時のページ
        public const string HideToolbar = "HideToolbar";                                //起動時にツールバーを隠す
        public const string HideMenubar = "HideMenubar";                                //起動時にメニューバーを隠す
        public const string HideWindowUI = "HideWindowUI";                              //起動時にウィンドウコントロールを隠す
        public const string FitWindow = "FitWindow";                                    //起動時にウィンドウサイズに合わせる
        public const string CenterWindow = "CenterWindow";                              //起動時にウィンドウを中央に配置する
        public const string DisplayDocTitle = "DisplayDocTitle";                        //起動時にDocTitleを表示する
        public const string NonFullScreenPageMode = "NonFullScreenPageMode";            //フルスクリーン終了後に表示するパネル
        public const string Direction = "Direction";                                    //ページ配置の規定優先度
        public const string ViewArea = "ViewArea";                                      //閲覧時表示領域
        public const string ViewClip = "ViewClip";                                      //閲覧時フィルタリング領域
        public const string PrintArea = "PrintArea";                                    //印刷時表示領域
        public const string PrintClip = "PrintClip";                                    //印刷時フィルタリング領域
        public const string PrintScaling = "PrintScaling";                              //閲覧アプリの用紙に合わせて印刷するオプション
        public const string Duplex = "Duplex";                                          //印刷方法
        public const string PickTrayByPDFSize = "PickTrayByPDFSize";                    //PDF ページサイズに応じて用紙トレイを自動的に選択する
        public const string PrintPageRange = "PrintPageRange";                          //印刷するページ範囲
        public const string NumCopies = "NumCopies";                                    //印刷する部数
        public const string Enforce = "Enforce";                                        //準拠モード
        public const string StandardType = "StandardType";                              //準拠タイプ
        public const string NotComplientHandling = "NotComplientHandling";              //非準拠文書文書の取り扱い
        public const string OutputIntent = "OutputIntent";                              //プロファイル
        public const string Preview = "Preview";                                        //出力したPDFの内容をビューアで開く
        public const string WebOptimization = "WebOptimization";                        //Web表示最適化
        public const string InvokeAppPath = "InvokeAppPath";                            //PDFファイル生成後に実行するアプリケーションパス
        public const string SilentMode = "SilentMode";                                  //メッセージボックスを表示しない
        public const string EventLog = "EventLog";                                      //イベントログに詳細ログを記録する
        public const string LanguagePath = "LanguagePath";                              //言語ファイルのパス
        public const string ReservedNumber = "ReservedNumber";                          //数値
        public const string ReservedString = "ReservedString";                          //文字列
        /// <summary>
        /// App and Param appear in DefScoredPropertyName with the same values. Renaming one without
        /// the other splits what are equal strings today.
        /// </summary>
        public const string App = "App";
        public const string Param = "Param";
        /// <summary>
        /// String forms of the two orientations. OrientationParamDef holds the numeric codes 0 and
        /// 1 for the same pair.
        /// </summary>
        public const string Portrait = "Portrait";
        public const string Landscape = "Landscape";
    }

    /// <summary>
    /// Internal, and again each value spells its identifier. It holds the innermost of the three
    /// name levels. Some entries, such as Major and Minor, have no option of the same name; they
    /// sit under a shared option, as the PDF version descriptors show.
    /// </summary>
    class DefScoredPropertyName
    {
        public const string TempOutputPath = "TempOutputPath";                          //一時出力先
        public const string OutputPath = "OutputPath";                                  //出力ファイルパス
        public const string OverWriteType = "OverWriteType";                            //上書きファイル
        public const string ShowSaveDialog = "ShowSaveDialog";                          //保存ダイアログ
        public const string AddDateFileName = "AddDateFileName";                        //出力ファイル名に日付を付加
        /// <summary>
        /// Both version parts sit under the single option PDFVersion. Only these two
        /// scored-property names tell DefPDFMajorVersion and DefPDFMinorVersion apart.
        /// </summary>
        public const string Major = "Major";                                            //メジャーバージョン
        public const string Minor = "Minor";                                            //マイナーバージョン
        public const string Margin = "Margin";                                          //余白
        public const string RemoveBlankPage = "RemoveBlankPage";                        //白紙を除去
        public const string Scale = "Scale";                                            //拡大縮小
        public const string ColorType = "ColorType";                                    //カラーページ／モノクロページ
        public const string PaperName = "PaperName";                                    //PDF用紙サイズ
        public const string CompressContents = "CompressContents";                      //ページ情報の圧縮
        public const string CompressStreamAsAscii = "CompressStreamAsAscii";            //フォント情報のアスキー表現
        public const string PDFObjectCompressionType = "PDFObjectCompressionType";      //PDF オブジェクト圧縮
        public const string Downsampling = "Downsampling";                              //ダウンサンプリング
        public const string DownsamplingDPI = "DownsamplingDPI";                        //ダウンサンプリングDPI
        public const string Method = "Method";                                          //圧縮方式
        public const string Quality = "Quality";                                        //画質
        public const string Predictor = "Predictor";                                    //Predictor
        public const string EmbedFontsType = "EmbedFontsType";                          //全埋め込み／部分埋め込み／埋め込みなし
        public const string OptimizeRegion = "OptimizeRegion";                          //文字有効範囲を最適化
        public const string EmbeddedFontList = "EmbeddedFontList";                      //指定フォント
        public const string EmbedDifferentJISGlyph = "EmbedDifferentJISGlyph";          //JIS非互換文字該当文字を埋め込み
        public const string EmbedBackslash = "EmbedBackslash";                          //バックスラッシュマークを埋め込みフォントにする
        public const string SecurityType = "SecurityType";                              //暗号化タイプ
        public const string SL = "SL";                                                  //Software Lisence 認証用パスワード
        /// <summary>
        /// The user and owner entries each come as a Flag name plus a String name, giving two
        /// scored properties per password.
        /// </summary>
        public const string UserPasswordFlag = "UserPasswordFlag";                      //ユーザ パスワード指定オプション
        public const string UserPasswordString = "UserPasswordString";                  //ユーザパスワード
        public const string OwnerPasswordFlag = "OwnerPasswordFlag";                    //オーナー パスワード指定オプション
        public const string OwnerPasswordString = "OwnerPasswordString";                //オーナパスワード
        public const string Permission = "Permission";                                  //権限オプション
        public const string Recipients = "Recipients";                                  //受領者証明書ファイルパス
        public const string CertificateValidation = "CertificateValidation";            //受領者証明書の利用可否検証オプション
        public const string CRLValidateMode = "CRLValidateMode";                        //受領者証明書の検証方法オプション
        public const string ValidateErrorHandling = "ValidateErrorHandling";            //証明書検証時に証明書エラーが発生したら処理を継続オプション
        public const string LaterSettingFlag = "LaterSettingFlag";                      //セキュリティ設定は、文書作成後に行う
        public const string EncryptLevel = "EncryptLevel";                              //暗号化強度
        public const string EncryptString = "EncryptString";                            //文字列
        public const string EncryptStream = "EncryptStream";                            //ストリーム
        public const string EncryptMetadata = "EncryptMetadata";                        //メタデータ
        public const string WatermarkType = "WatermarkType";                            //透かし
        public const string Foreground = "Foreground";                                  //オブジェクトの配置位置
        public const string BasePosition = "BasePosition";                              //基準位置
        public const string Horizontal = "Horizontal";                                  //水平位置
        public const string Vertical = "Vertical";                                      //垂直位置
        public const string Tiling = "Tiling";                                          //タイリング配置
        public const string Angle = "Angle";                                            //回転角度
        public const string CA = "CA";                                                  //濃度
        public const string Text = "Text";                                              //文字列
        public const string Font = "Font";                                              //フォント
        public const string Size = "Size";                                              //サイズ
        public const string Color = "Color";                                            //色
        public const string FontStyle = "FontStyle";                                    //スタイル
        public const string TextRenderingMode = "TextRenderingMode";                    //文字モード
        public const string LineWidth = "LineWidth";                                    //線幅
        public const string LineJoin = "LineJoin";                                      //線連結様式
        public const string MiterLimit = "MiterLimit";                                  //マイター制限
        public const string ItalicAngle = "ItalicAngle";                                //イタリック角度
        public const string FilePath = "FilePath";                                      //ファイルパス
        public const string FixedAspectRatio = "FixedAspectRatio";                      //縦横比固定
        public const string FitPage = "FitPage";                                        //ページに合わせる
        public const string Width = "Width";                                            //幅
        public const string Height = "Height";                                          //高さ
        public const string Page = "Page";                                              //ページ
        public const string Magnification = "Magnification";                            //倍率
        public const string PasswordString = "PasswordString";                          //ファイルパスワード
        public const string OutputMode = "OutputMode";                                  //出力モード
        public const string ImagingPageSet = "ImagingPageSet";                          //複数ページの取り扱い
        public const string ImagingRange = "ImagingRange";                              //ページ指定
        public const string EmbedTransparencyText = "EmbedTransparencyText";            //透明な文字情報を付加する
        public const string TimeStampFlag = "TimeStampFlag";                            //タイムスタンプ付加オプション
        public const string LicenseFilePath = "LicenseFilePath";                        //ライセンスファイルのパス
        public const string LicensePasswordSL = "LicensePasswordSL";                    //Software Lisence 認証用パスワード
        public const string LicensePassword = "LicensePassword";                        //ライセンスファイルパスワード
        public const string ServerURL = "ServerURL";                                    //サーバ URL
        public const string TimeOut = "TimeOut";                                        //タイムアウト時間
        public const string Proxy = "Proxy";                                            //プロキシを利用する
        public const string AuthenticationMode = "AuthenticationMode";                  //認証モード
        public const string RevocationStatus = "RevocationStatus";                      //失効状態確認
        public const string LogFlag = "LogFlag";                                        //ログ機能オプション
        public const string LogPath = "LogPath";                                        //ログ保存先
        public const string IgnoreError = "IgnoreError";                                //エラー発生時の動作オプション
        public const string CreationPolicy = "CreationPolicy";                          //タイムスタンプ付加のポリシー
        public const string TimeZone = "TimeZone";                                      //タイムゾーン
        public const string TimeZoneDifference = "TimeZoneDifference";                  //時差(UTC)
        public const string ImprintType = "ImprintType";                                //刻印
        public const string ImprintTransparency = "ImprintTransparency";                //刻印透過モード
        public const string ImprintPage = "ImprintPage";                                //刻印ページ
        public const string ImprintPointX = "ImprintPointX";                            //配置位置_X
        public const string ImprintPointY = "ImprintPointY";                            //配置位置_Y
        public const string DateFormat = "DateFormat";                                  //日付表示
        public const string TimeFormat = "TimeFormat";                                  //時刻表示
        public const string NeedLinkable = "NeedLinkable";                              //リンク情報付加オプション
        public const string Title = "Title";                                            //文書タイトル
        public const string Author = "Author";                                          //著者
        public const string Subject = "Subject";                                        //件名
        public const string Keywords = "Keywords";                                      //キーワード
        public const string Target = "Target";                                          //リンク先ファイル名
        public const string LinkFlag = "LinkFlag";                                      //リンクの表示モード
        public const string LineStyle = "LineStyle";                                    //枠線の線種
        public const string DashPattern = "DashPattern";                                //ダッシュパターン
        public const string LineColor = "LineColor";                                    //枠線の色
        public const string TextColor = "TextColor";                                    //リンク文字列の色
        public const string PageMode = "PageMode";                                      //起動時のパネル
        public const string Zoom = "Zoom";                                              //起動時の倍率
        public const string PageLayout = "PageLayout";                                  //起動時のページ配置
        public const string DisplayPage = "DisplayPage";                                //起動時のページ
        public const string HideToolbar = "HideToolbar";                                //起動時にツールバーを隠す
        public const string HideMenubar = "HideMenubar";                                //起動時にメニューバーを隠す
        public const string HideWindowUI = "HideWindowUI";                              //起動時にウィンドウコントロールを隠す
        public const string FitWindow = "FitWindow";                                    //起動時にウィンドウサイズに合わせる
        public const string CenterWindow = "CenterWindow";                              //起動時にウィンドウを中央に配置する
        public const string DisplayDocTitle = "DisplayDocTitle";                        //起動時にDocTitleを表示する
        public const string NonFullScreenPageMode = "NonFullScreenPageMode";            //フルスクリーン終了後に表示するパネル
        public const string Direction = "Direction";                                    //ページ配置の規定優先度
        public const string ViewArea = "ViewArea";                                      //閲覧時表示領域
        public const string ViewClip = "ViewClip";                                      //閲覧時フィルタリング領域
        public const string PrintArea = "PrintArea";                                    //印刷時表示領域
        public const string PrintClip = "PrintClip";                                    //印刷時フィルタリング領域
        public const string PrintScaling = "PrintScaling";                              //閲覧アプリの用紙に合わせて印刷するオプション
        public const string Duplex = "Duplex";                                          //印刷方法
        public const string PickTrayByPDFSize = "PickTrayByPDFSize";                    //PDF ページサイズに応じて用紙トレイを自動的に選択する
        public const string PrintPageRange = "PrintPageRange";                          //印刷するページ範囲
        public const string NumCopies = "NumCopies";                                    //印刷する部数
        public const string Enforce = "Enforce";                                        //準拠モード
        public const string StandardType = "StandardType";                              //準拠タイプ
        public const string NotComplientHandling = "NotComplientHandling";              //非準拠文書文書の取り扱い
        public const string ColorProfile = "ColorProfile";                              //プロファイル
        public const string ProfilePath = "ProfilePath";                                //ファイルパス
        public const string Preview = "Preview";                                        //出力したPDFの内容をビューアで開く
        public const string WebOptimization = "WebOptimization";                        //Web表示最適化
        public const string InvokeAppPath = "InvokeAppPath";                            //PDFファイル生成後に実行するアプリケーションパス
        public const string SilentMode = "SilentMode";                                  //メッセージボックスを表示しない
        public const string EventLog = "EventLog";                                      //イベントログに詳細ログを記録する
        public const string LanguagePath = "LanguagePath";                              //言語ファイルのパス
        public const string ReservedNumber = "ReservedNumber";                          //数値
        public const string ReservedString = "ReservedString";                          //文字列
        public const string App = "App";
        public const string Param = "Param";
        /// <summary>
        /// Width and height of the media size are two scored properties, not one combined value.
        /// </summary>
        public const string MediaSizeWidth = "MediaSizeWidth";                          //Width
        public const string MediaSizeHeight = "MediaSizeHeight";                        //Height
        /// <summary>
        /// Horizontal and vertical resolution are likewise kept as two separate names.
        /// </summary>
        public const string ResolutionX = "ResolutionX";                                //X
        public const string ResolutionY = "ResolutionY";                                //Y
        /// <summary>
        /// Device and driver bits per pixel are two distinct names that differ only in their first
        /// word.
        /// </summary>
        public const string DeviceBitsPerPixel = "DeviceBitsPerPixel";                  //Device
        public const string DriverBitsPerPixel = "DriverBitsPerPixel";                  //Driver
    }

    /// <summary>
    /// Pattern shared by every Def-prefixed class from here down: lowerLimit and upperLimit are
    /// ints, defaultValue is an int or a string, and the three names point at DefFeatureName,
    /// DefOptionName and DefScoredPropertyName. Here the default is a string while the limits are
    /// ints, so the limits are compared against something derived from the text, never the string
    /// itself. The percent-delimited default is kept verbatim, and nothing in this file expands it.
    /// </summary>
    public class DefTempOutputPath
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 259;
        public const string defaultValue = "%SPDAPPDATA%";
        /// <summary>
        /// Because the referenced members are const, the public class holds the value
        /// "DocumentOutputInfo" even though DefFeatureName itself is internal.
        /// </summary>
        public const string featureName = DefFeatureName.DocumentOutputInfo;
        public const string optionName = DefOptionName.TempOutputPath;              //一時出力先
        public const string scoredPropertyName = DefScoredPropertyName.TempOutputPath;
    }

    /// <summary>
    /// Shares its feature and its 0 to 259 limits with DefTempOutputPath. Only the option and
    /// scored-property names differ.
    /// </summary>
    public class DefOutputPath
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 259;
        public const string defaultValue = "";
        public const string featureName = DefFeatureName.DocumentOutputInfo;
        public const string optionName = DefOptionName.OutputPath;                  //出力ファイルパス
        public const string scoredPropertyName = DefScoredPropertyName.OutputPath;
    }

    /// <summary>
    /// Integer setting from 0 to 3, defaulting to the bottom of the range.
    /// </summary>
    public class DefOverWriteType
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 3;
        public const int defaultValue = 0;
        public const string featureName = DefFeatureName.DocumentOutputInfo;
        public const string optionName = DefOptionName.OverWriteType;               //上書きファイル
        public const string scoredPropertyName = DefScoredPropertyName.OverWriteType;
    }

    /// <summary>
    /// One of only two 0-to-1 descriptors here whose default is 1; the other is
    /// DefCompressContents. With no override, this setting starts switched on.
    /// </summary>
    public class DefShowSaveDialog
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 1;
        public const string featureName = DefFeatureName.DocumentOutputInfo;
        public const string optionName = DefOptionName.ShowSaveDialog;              //保存ダイアログ
        public const string scoredPropertyName = DefScoredPropertyName.ShowSaveDialog;
    }

    /// <summary>
    /// Same 0 to 3 range and zero default as DefOverWriteType, under the same DocumentOutputInfo
    /// feature.
    /// </summary>
    public class DefAddDateFileName
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 3;
        public const int defaultValue = 0;
        public const string featureName = DefFeatureName.DocumentOutputInfo;
        public const string optionName = DefOptionName.AddDateFileName;             //出力ファイル名に日付を付加
        public const string scoredPropertyName = DefScoredPropertyName.AddDateFileName;
    }

    /// <summary>
    /// Shares featureName and optionName with DefPDFMinorVersion, so the pair (PDFVersion, Major)
    /// is what identifies this value. Its default of 2 lies inside 0 to 99. Read together, the two
    /// defaults give major 2 and minor 0.
    /// </summary>
    public class DefPDFMajorVersion
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 99;
        public const int defaultValue = 2;
        public const string featureName = DefFeatureName.DocumentOutputInfo;
        public const string optionName = DefOptionName.PDFVersion;                  //PDF 出力バージョン
        public const string scoredPropertyName = DefScoredPropertyName.Major;
    }

    /// <summary>
    /// Same limits as DefPDFMajorVersion. The scored-property name Minor is the only difference
    /// from it among the three names.
    /// </summary>
    public class DefPDFMinorVersion
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 99;
        public const int defaultValue = 0;
        public const string featureName = DefFeatureName.DocumentOutputInfo;
        public const string optionName = DefOptionName.PDFVersion;                  //PDF 出力バージョン
        public const string scoredPropertyName = DefScoredPropertyName.Minor;
    }

    /// <summary>
    /// First of five descriptors under PageInformation. It allows 0 to 9999 and starts at 0, the
    /// lower limit.
    /// </summary>
    public class DefMargin
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 9999;
        public const int defaultValue = 0;
        public const string featureName = DefFeatureName.PageInformation;
        public const string optionName = DefOptionName.Margin;                      //余白
        public const string scoredPropertyName = DefScoredPropertyName.Margin;
    }

    /// <summary>
    /// On/off range 0 to 1, defaulting to 0.
    /// </summary>
    public class DefRemoveBlankPage
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 0;
        public const string featureName = DefFeatureName.PageInformation;
        public const string optionName = DefOptionName.RemoveBlankPage;             //白紙を除去
        public const string scoredPropertyName = DefScoredPropertyName.RemoveBlankPage;
    }

    /// <summary>
    /// The only descriptor here whose lower limit is 1 rather than 0. For example, 0 falls below
    /// the range while the default 100 sits between 1 and 1000.
    /// </summary>
    public class DefScale
    {
        public const int lowerLimit = 1;
        public const int upperLimit = 1000;
        public const int defaultValue = 100;
        public const string featureName = DefFeatureName.PageInformation;
        public const string optionName = DefOptionName.Scale;                       //拡大縮小
        public const string scoredPropertyName = DefScoredPropertyName.Scale;
    }

    /// <summary>
    /// Three-value range 0 to 2 with a zero default. Its option and scored-property names are both
    /// ColorType.
    /// </summary>
    public class DefColorType
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 2;
        public const int defaultValue = 0;
        public const string featureName = DefFeatureName.PageInformation;
        public const string optionName = DefOptionName.ColorType;                   //カラーページ／モノクロページ
        public const string scoredPropertyName = DefScoredPropertyName.ColorType;
    }

    /// <summary>
    /// The default is a string, with integer limits of 0 to 256. Those limits differ from the 0 to
    /// 259 used by the two path descriptors.
    /// </summary>
    public class DefPaperName
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 256;
        public const string defaultValue = "A4";
        public const string featureName = DefFeatureName.PageInformation;
        public const string optionName = DefOptionName.PaperName;                   //PDF用紙サイズ
        public const string scoredPropertyName = DefScoredPropertyName.PaperName;
    }

    /// <summary>
    /// First of two descriptors under PageCompression. Its 0-to-1 range defaults to 1, so the
    /// setting starts switched on.
    /// </summary>
    public class DefCompressContents
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 1;
        public const string featureName = DefFeatureName.PageCompression;
        public const string optionName = DefOptionName.CompressContents;            //ページ情報の圧縮
        public const string scoredPropertyName = DefScoredPropertyName.CompressContents;
    }

    /// <summary>
    /// Shares the PageCompression feature with DefCompressContents but defaults to 0, the opposite
    /// starting state.
    /// </summary>
    public class DefCompressStreamAsAscii
    {
        public const int lowerLimit = 0;
        public const int upperLimit = 1;
        public const int defaultValue = 0;
        public const string featureName = DefFeatureName.PageCompression;
        public const string optionName = DefOptionName.CompressStreamAsAscii;       //フォント情報のアスキー表現
        public const string scoredPropertyName = DefScoredPropertyName.CompressStreamAsAscii;
    }
}
