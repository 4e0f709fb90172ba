/*
 * Reads and edits Print Schema XML (PrintTicket and PrintCapabilities) through LINQ to XML.
 * Elements are found by walking Feature, Option and ScoredProperty children in the psf namespace
 * and matching their name attribute as the literal text "prefix:name"; GetElement does every
 * lookup. The set methods create any missing step of that path before writing. Public operations
 * report a long status, either S_OK from PrintTicketConst or one of the private HR_ codes, and
 * GetThrow turns such a status back into an exception. A custom media size is held as a
 * ScoredProperty that only references a ticket-level ParameterInit, which stores the number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolriRix.PrintTicket
{
    internal static class PropertyUtil
    {
        /// <summary>
        /// Element names are built from psfNs, and xsiNs qualifies the type attribute on written
        /// Value elements.
        /// </summary>
        private static XNamespace psfNs = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
        private static XNamespace pskNs = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";
        private static XNamespace xsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        private static XNamespace skyNs = "https://schemas.cybeto.jp/skypdf/201706/driverv4";

        /// <summary>
        /// Default prefix for all three path levels in the shorter Get/SetPrintTicketValue
        /// overloads; SeparatePrefix also tests it before psk.
        /// </summary>
        private static string skyPrefix = "ns0000";
        private static string pskPrefix = "psk";

        /// <summary>
        /// Returned in place of S_OK: HR_WPS_NO_SELECT when a looked-up element is absent,
        /// HR_WPS_GET or HR_WPS_SET when a read or write throws, and HR_ILLEGAL for an unsupported
        /// property name, an unsplittable prefix or any failure in the custom-size methods.
        /// </summary>
        private const long HR_ILLEGAL = 0x80000000L;
        private const long HR_WPS_GET = 0x80000201L;
        private const long HR_WPS_SET = 0x80000202L;
        private const long HR_WPS_NO_SELECT = 0x80000203L;

        /// <summary>
        /// ScoredPropertyの値を取得
        /// </summary>
        /// <param name="PrintTicket">PrintTicketXElement</param>
        /// <param name="FeatureName">FeatureName</param>
        /// <param name="OptionName">OptionName</param>
        /// <param name="ScoredPropertyName">ScoredPropertyName</param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static long GetPrintTicketValue(XElement PrintTicket, string FeatureName, string OptionName, string ScoredPropertyName, ref string value)
        {
            // Each name is looked up as "ns0000:" followed by the given Feature, Option or
            // ScoredProperty name.
            return GetPrintTicketValue(PrintTicket, FeatureName, OptionName, ScoredPropertyName, ref value, skyPrefix, skyPrefix, skyPrefix);
        }


        /// <summary>
        /// Each prefix is joined to its own name, so FeaturePrefix "psk" with FeatureName
        /// "PageMediaSize" looks for a Feature named "psk:PageMediaSize".
        /// </summary>
        public static long GetPrintTicketValue(XElement PrintTicket, string FeatureName, string OptionName, string ScoredPropertyName, ref string value, string FeaturePrefix, string OptionPrefix, string ScoredPropertyPrefix)
        {
            XElement gotElement;
            try
            {
                // This is a lookup only; an absent Feature, Option or ScoredProperty creates
                // nothing, leaves value unchanged and yields HR_WPS_NO_SELECT.
                gotElement = PropertyUtil.GetScoredPropertyElement(PrintTicket, FeatureName, OptionName, ScoredPropertyName, FeaturePrefix, OptionPrefix, ScoredPropertyPrefix, false);

                if (gotElement == null)
                {
                    return HR_WPS_NO_SELECT;
                }

                // Value is the concatenated text of all descendants, so a ScoredProperty holding
                // one psf:Value child gives that child's text, such as "300", and one holding only
                // a ParameterRef gives "".
                value = gotElement.Value;
            }
            catch (Exception)
            {
                return HR_WPS_GET;
            }

            return (long)PrintTicketConst.HR.S_OK;

        }

        /// <summary>
        /// Uses the same prefix defaulting as the getter, but here any missing level of the path is
        /// created.
        /// </summary>
        public static long SetPrintTicketValue(ref XElement PrintTicket, string FeatureName, string OptionName, string ScoredPropertyName, string value, bool isString)
        {
            return SetPrintTicketValue(ref PrintTicket, FeatureName, OptionName, ScoredPropertyName, value, isString, skyPrefix, skyPrefix, skyPrefix);
        }

        public static long SetPrintTicketValue(ref XElement PrintTicket, string FeatureName, string OptionName, string ScoredPropertyName, string value, bool isString, string FeaturePrefix, string OptionPrefix, string ScoredPropertyPrefix)
        {
            XElement gotElement;

            try
            {
                // Missing levels are appended as the walk goes down, so the Feature and Option
                // stay in the ticket even if a deeper step returns null.
                gotElement = PropertyUtil.GetScoredPropertyElement(PrintTicket, FeatureName, OptionName, ScoredPropertyName, FeaturePrefix, OptionPrefix, ScoredPropertyPrefix, isCreateElement: true);

                if (gotElement == null)
                {
                    return HR_WPS_NO_SELECT;
                }

                // Existing children, including a ParameterRef or an older Value, are removed so
                // the property ends with exactly one Value.
                gotElement.RemoveNodes();
                // isString only chooses the xsi:type text; value is written as given and is not
                // checked to be numeric when xsd:integer is used.
                if (isString)
                {
                    gotElement.Add(new XElement(psfNs + "Value",
                                        new XAttribute(xsiNs + "type", "xsd:string"),
                                        value
                                        ));
                }
                else
                {
                    gotElement.Add(new XElement(psfNs + "Value",
                                        new XAttribute(xsiNs + "type", "xsd:integer"),
                                        value
                                        ));
                }
            }
            catch (Exception)
            {
                return HR_WPS_SET;
            }

            return (long)PrintTicketConst.HR.S_OK;
        }

        /// <summary>
        /// Optionの属性を取得
        /// </summary>
        /// <param name="PrintTicket"></param>
        /// <param name="FeatureName"></param>
        /// <param name="FeaturePrefix"></param>
        /// <param name="valueNameAttr"></param>
        /// <param name="valueNameAttrPrefix"></param>
        /// <returns></returns>
        public static long GetPrintTicketOptionNameValue(XElement PrintTicket, string FeatureName, string FeaturePrefix, ref string valueNameAttr, ref string valueNameAttrPrefix)
        {
            try
            {
                XElement gotElement = PropertyUtil.GetElement(PrintTicket, "Feature", FeatureName, FeaturePrefix);

                if (gotElement == null)
                {
                    return HR_WPS_NO_SELECT;
                }

                // Reads the first Option under the Feature. If there is none, or it has no name,
                // the null access throws and the catch returns HR_WPS_GET. For example,
                // "psk:ISOA4" yields valueNameAttr "ISOA4" and prefix "psk".
                if (!SeparatePrefix((string)gotElement.Element(psfNs + "Option").Attribute("name"), ref valueNameAttr, ref valueNameAttrPrefix))
                {
                    return HR_ILLEGAL;
                }
            }
            catch (Exception)
            {
                return HR_WPS_GET;
            }

            return (long)PrintTicketConst.HR.S_OK;
        }


        /// <summary>
        /// FeatureにあるOptionに与えられた属性を設定
        /// </summary>
        /// <param name="PrintTicket"></param>
        /// <param name="FeatureName"></param>
        /// <param name="FeaturePrefix"></param>
        /// <param name="valueNameAttr"></param>
        /// <param name="valueNameAttrPrefix"></param>
        /// <returns></returns>
        public static long SetPrintTicketOptionNameValue(ref XElement PrintTicket, string FeatureName, string FeaturePrefix, string valueNameAttr, string valueNameAttrPrefix)
        {
            try
            {
                XElement gotElement = PropertyUtil.GetElement(PrintTicket, "Feature", FeatureName, FeaturePrefix);

                if (gotElement == null)
                {
                    // The new name is plain "prefix:name" text, and the lookup is repeated so
                    // gotElement is exactly what GetElement will find later.
                    PrintTicket.Add(new XElement(psfNs + "Feature", new XAttribute("name", FeaturePrefix + ":" + FeatureName)));
                    gotElement = PropertyUtil.GetElement(PrintTicket, "Feature", FeatureName, FeaturePrefix);
                    if (gotElement == null)
                    {
                        return HR_WPS_NO_SELECT;
                    }
                }

                // Only the first Option is changed; renaming it keeps its children, so
                // ScoredProperties of the earlier choice remain under the new name.
                XElement existOption = gotElement.Element(psfNs + "Option");
                if (existOption != null)
                {
                    existOption.Attribute("name").Value = valueNameAttrPrefix + ":" + valueNameAttr;
                }
                else
                {
                    gotElement.Add(new XElement(psfNs + "Option", new XAttribute("name", valueNameAttrPrefix + ":" + valueNameAttr)));
                }
            }
            catch (Exception)
            {
                return HR_WPS_SET;
            }

            return (long)PrintTicketConst.HR.S_OK;
        }

        #region PageMediaSize（メディアサイズユーザ設定関連）
        /// <summary>
        /// MediaSize取得
        /// </summary>
        /// <param name="PrintTicket">PrintTicketHandle</param>
        /// <param name="ScoredPropertyName">ScoredPropertyName</param>
        /// <param name="value">取得値</param>
        /// <returns></returns>
        public static long GetCustomPageMediaSize(XElement PrintTicket, string ScoredPropertyName, ref string value)
        {
            try
            {
                string keywordName = "";
                // Only width and height are supported, and each maps to the ParameterInit that
                // holds its number; for example, MediaSizeWidth is read from
                // psk:PageMediaSizeMediaSizeWidth.
                switch (ScoredPropertyName)
                {
                    case "MediaSizeWidth":
                        keywordName = "PageMediaSizeMediaSizeWidth";
                        break;
                    case "MediaSizeHeight":
                        keywordName = "PageMediaSizeMediaSizeHeight";
                        break;
                    default:
                        return HR_ILLEGAL;
                }

                XElement gotElement;

                // Looks for psk:PageMediaSize/psk:CustomMediaSize/psk:<ScoredPropertyName> without
                // creating anything.
                gotElement = PropertyUtil.GetScoredPropertyElement(PrintTicket, "PageMediaSize", "CustomMediaSize", ScoredPropertyName, pskPrefix, pskPrefix, pskPrefix, false);
                if (gotElement == null)
                {
                    return HR_WPS_NO_SELECT;
                }

                // A ScoredProperty with text of its own holds a literal value rather than a
                // parameter reference, and this method refuses it.
                if (gotElement.Value != "")
                {
                    return HR_ILLEGAL;
                }

                // The empty ScoredProperty must also contain a ParameterRef with the matching
                // name; an empty one without it counts as not set.
                if (PropertyUtil.GetElement(gotElement, "ParameterRef", keywordName, pskPrefix) == null)
                {
                    return HR_WPS_NO_SELECT;
                }

                // ParameterInit is searched only among direct children of the ticket root, which
                // is where SetCustomPageMediaSize places it.
                XElement paramElement = PropertyUtil.GetElement(PrintTicket, "ParameterInit", keywordName, pskPrefix);
                if (paramElement == null)
                {
                    return HR_WPS_NO_SELECT;
                }

                value = paramElement.Value;

            }
            catch (Exception)
            {
                // Unlike the generic getter, any exception here maps to HR_ILLEGAL.
                return HR_ILLEGAL;
            }
            return (long)PrintTicketConst.HR.S_OK;
        }

        /// <summary>
        /// Media設定
        /// </summary>
        /// <param name="PrintTicket">PrintTicketHandle</param>
        /// <param name="ScoredPropertyName">ScoredPropertyName</param>
        /// <param name="value">値</param>
        /// <returns></returns>
        public static long SetCustomPageMediaSize(ref XElement PrintTicket, string ScoredPropertyName, string value)
        {
            try
            {
                string keywordName = "";
                switch (ScoredPropertyName)
                {
                    case "MediaSizeWidth":
                        keywordName = "PageMediaSizeMediaSizeWidth";
                        break;
                    case "MediaSizeHeight":
                        keywordName = "PageMediaSizeMediaSizeHeight";
                        break;
                    default:
                        return HR_ILLEGAL;
                }

                XElement pageMediaSizeElement = PropertyUtil.GetElement(PrintTicket, "Feature", "PageMediaSize", pskPrefix);
                if (pageMediaSizeElement == null)
                {
                    // Each missing level is added with a psk name and looked up again; the Option
                    // and ScoredProperty below use the same create-then-recheck steps.
                    PrintTicket.Add(new XElement(psfNs + "Feature",
                                        new XAttribute("name", "psk:PageMediaSize")
                                        ));
                    pageMediaSizeElement = PropertyUtil.GetElement(PrintTicket, "Feature", "PageMediaSize", pskPrefix);
                    if (pageMediaSizeElement == null)
                    {
                        return HR_WPS_NO_SELECT;
                    }
                }

                XElement customMediaSizeElement = PropertyUtil.GetElement(pageMediaSizeElement, "Option", "CustomMediaSize", pskPrefix);
                if (customMediaSizeElement == null)
                {
                    pageMediaSizeElement.Add(new XElement(psfNs + "Option",
                                        new XAttribute("name", "psk:CustomMediaSize")
                                        ));
                    customMediaSizeElement = PropertyUtil.GetElement(pageMediaSizeElement, "Option", "CustomMediaSize", pskPrefix);
                    if (customMediaSizeElement == null)
                    {
                        return HR_WPS_NO_SELECT;
                    }
                }

                // The ScoredProperty named by the caller, such as psk:MediaSizeHeight, is created
                // under CustomMediaSize if it is missing.
                XElement gotElement = PropertyUtil.GetElement(customMediaSizeElement, "ScoredProperty", ScoredPropertyName, pskPrefix);
                if (gotElement == null)
                {
                    customMediaSizeElement.Add(new XElement(psfNs + "ScoredProperty",
                                        new XAttribute("name", "psk:" + ScoredPropertyName)
                                        ));
                    gotElement = PropertyUtil.GetElement(customMediaSizeElement, "ScoredProperty", ScoredPropertyName, pskPrefix);
                    if (gotElement == null)
                    {
                        return HR_WPS_NO_SELECT;
                    }
                }

                // The children are replaced by a single ParameterRef naming the ParameterInit, so
                // any literal Value the property held before is discarded.
                gotElement.RemoveNodes();
                gotElement.Add(new XElement(psfNs + "ParameterRef",
                                    new XAttribute("name", pskPrefix + ":" + keywordName)
                                    ));
                XElement paramInitElement = PropertyUtil.GetElement(PrintTicket, "ParameterInit", keywordName, pskPrefix);
                if (paramInitElement == null)
                {
                    // A new ParameterInit is inserted as the sibling directly after the
                    // PageMediaSize Feature; an existing one is reused wherever it already stands.
                    pageMediaSizeElement.AddAfterSelf(new XElement(psfNs + "ParameterInit",
                                    new XAttribute("name", pskPrefix + ":" + keywordName)
                                    ));
                    paramInitElement = PropertyUtil.GetElement(PrintTicket, "ParameterInit", keywordName, pskPrefix);
                    if (paramInitElement == null)
                    {
                        return HR_WPS_NO_SELECT;
                    }
                }

                // Example: width "5000" leaves ParameterInit psk:PageMediaSizeMediaSizeWidth
                // holding one xsd:integer Value with text 5000.
                paramInitElement.RemoveNodes();
                paramInitElement.Add(new XElement(psfNs + "Value",
                                    new XAttribute(xsiNs + "type", "xsd:integer"),
                                    value
                                    ));

                PropertyUtil.GetElement(paramInitElement, "Value", keywordName, "psk");
            }
            catch (Exception)
            {
                return HR_ILLEGAL;
            }

            return (long)PrintTicketConst.HR.S_OK;
        }

        /// <summary>
        /// 標準メディアサイズに設定する場合はCustomMediaSizeにどんな値が入っていても良い。<br/>
        /// 事前にPgaeMediasizeの中を不変とする。
        /// </summary>
        /// <param name="PrintTicket">PrintTicketXElement</param>
        /// <param name="OptionName">既設定のOption</param>
        /// <param name="OptionPrefix">既設定Optionのprefix</param>
        /// <param name="ScoredPropertyName">既設定のScoredPorposetyの値</param>
        /// <returns></returns>
        public static long PreSetStandardPageMediaSize(ref XElement PrintTicket, string OptionName, string OptionPrefix, string ScoredPropertyName)
        {
            string keywordName = "";
            switch (ScoredPropertyName)
            {
                case "MediaSizeWidth":
                    keywordName = "PageMediaSizeMediaSizeWidth";
                    break;
                case "MediaSizeHeight":
                    keywordName = "PageMediaSizeMediaSizeHeight";
                    break;
                default:
                    return HR_ILLEGAL;
            }

            // The parameter for this dimension is removed first, so no custom number for it stays
            // in the ticket.
            XElement paramInit = PropertyUtil.GetElement(PrintTicket, "ParameterInit", keywordName, pskPrefix);

            if (paramInit != null)
            {
                paramInit.Remove();
            }

            // The chosen Option's ScoredProperty is created under psk:PageMediaSize if needed and
            // then emptied, so it holds neither a Value nor a ParameterRef. A null result is
            // ignored, and S_OK is returned either way.
            XElement gotElement = PropertyUtil.GetScoredPropertyElement(PrintTicket, "PageMediaSize", OptionName, ScoredPropertyName, pskPrefix, OptionPrefix, pskPrefix, isCreateElement: true);

            if (gotElement != null)
            {
                gotElement.RemoveNodes();
            }

            return (long)PrintTicketConst.HR.S_OK;
        }

        /// <summary>
        /// FeatureにOPtionの要素があるか確認し、なければ空にする
        /// </summary>
        /// <param name="PrintTicket"></param>
        /// <param name="FeatureName"></param>
        /// <param name="OptionName"></param>
        /// <param name="FeaturePrefix"></param>
        /// <param name="OptionPrefix"></param>
        /// <returns></returns>
        public static long ResetInFeatureElement(ref XElement PrintTicket, string FeatureName, string OptionName, string FeaturePrefix, string OptionPrefix)
        {
            // A Feature that is not present needs no reset.
            XElement elementFeature = PropertyUtil.GetElement(PrintTicket, "Feature", FeatureName, FeaturePrefix);
            if (elementFeature == null)
            {
                return (long)PrintTicketConst.HR.S_OK;
            }

            // Exactly one Option with this name means the Feature is left untouched.
            XElement elementOption = PropertyUtil.GetElement(elementFeature, "Option", OptionName, OptionPrefix);
            if (elementOption != null)
            {
                return (long)PrintTicketConst.HR.S_OK;
            }

            // Otherwise every child is removed, including other Options, while the Feature element
            // and its name attribute stay. Two Options with the same name also end here, because
            // GetElement returns null for more than one match.
            elementFeature.RemoveNodes();

            return (long)PrintTicketConst.HR.S_OK;
        }


        /// <summary>
        /// PageMediaSizeFeatureにある各Optionを解析し、
        /// UL情報を出力
        /// </summary>
        /// <param name="PrintCapabilities">PrintCapabilitiesのXElement</param>
        /// <param name="listPageMediaSize">（OUT）ページメディア情報</param>
        /// <returns>プリケン終了code</returns>
        public static long GetPageMediaSizeListFromPrintCapabilities(XElement PrintCapabilities, ref List<SkyPageMediaSize> listPageMediaSize)
        {
            //PageMediaSize
            XElement pageMediaSizeFeature = PropertyUtil.GetElement(PrintCapabilities, "Feature", "PageMediaSize", pskPrefix);
            if (pageMediaSizeFeature == null)
            {
                return HR_WPS_NO_SELECT;
            }

            IEnumerable<XElement> pageMediaSizeOption;
            try
            {
                pageMediaSizeOption = from pageMedia in pageMediaSizeFeature.Elements(psfNs + "Option")
                                      select pageMedia;
            }
            catch (Exception)
            {
                return HR_WPS_NO_SELECT;
            }

            // Errors while enumerating, such as an Option without a name attribute, are not
            // covered by the try above and reach the caller as exceptions.
            foreach (XElement option in pageMediaSizeOption)
            {
                SkyPageMediaSize media = new SkyPageMediaSize();
                
                // SkyPageMediaSize fields are filled by reference; an Option whose name has
                // neither prefix stops the whole scan with HR_ILLEGAL.
                if (!SeparatePrefix(option.Attribute("name").Value, ref media.name, ref media.prefixName))
                {
                    return HR_ILLEGAL;
                }

                XElement displayName = PropertyUtil.GetElement(option, "Property", "DisplayName", pskPrefix);
                if (displayName == null)
                {
                    return HR_WPS_NO_SELECT;
                }
                media.displayName = displayName.Value;

                if (media.name == "CustomMediaSize")
                {
                    //カスタム用紙は幅・高さをそれぞれ「０」とする
                    media.width = 0;
                    media.height = 0;
                }
                else
                {
                    XElement mediaWidth = PropertyUtil.GetElement(option, "ScoredProperty", "MediaSizeWidth", pskPrefix);
                    if (mediaWidth == null)
                    {
                        return HR_WPS_NO_SELECT;
                    }
                    // int.Parse throws on empty or non-numeric text, and that exception also
                    // reaches the caller instead of becoming a status.
                    media.width = int.Parse(mediaWidth.Value);
                    XElement mediaHeight = PropertyUtil.GetElement(option, "ScoredProperty", "MediaSizeHeight", pskPrefix);
                    if (mediaHeight == null)
                    {
                        return HR_WPS_NO_SELECT;
                    }
                    media.height = int.Parse(mediaHeight.Value);
                }
                // Entries are appended to the caller's list, which is never cleared, so on an
                // early return the Options handled so far remain in it.
                listPageMediaSize.Add(media);
            }
            return (long)PrintTicketConst.HR.S_OK;
        }
        #endregion

        /// <summary>
        /// フェールセーフ
        /// </summary>
        /// <param name="code"></param>
        /// <param name="res"></param>
        public static void GetThrow(long code, ref long res)
        {
            // The code is stored in res before the throw, so a single catch around a chain of
            // calls can return the code of the first call that failed.
            if (code != (long)PrintTicketConst.HR.S_OK)
            {
                res = code;
                throw new Exception();
            }
        }

        /// <summary>
        /// PrintTicketからScoredPropertyのXElementを取得
        /// </summary>
        /// <param name="PrintTicketElement">PrintTicketのXElement</param>
        /// <param name="FeatureName">FeatureName</param>
        /// <param name="OptionName">OptionName</param>
        /// <param name="ScoredPropertyName">ScoredPropertyName</param>
        /// <param name="FeaturePrefix"></param>
        /// <param name="OptionPrefix"></param>
        /// <param name="ScoredPropertyPrefix"></param>
        /// <param name="isCreateElement">要素が無い場合新規作成するか</param>
        /// <returns></returns>
        private static XElement GetScoredPropertyElement(XElement PrintTicketElement, string FeatureName, string OptionName, string ScoredPropertyName, string FeaturePrefix, string OptionPrefix, string ScoredPropertyPrefix, bool isCreateElement)
        {
            try
            {
                XElement gotElement = PropertyUtil.GetElement(PrintTicketElement, "Feature", FeatureName, FeaturePrefix);
                if (gotElement == null)
                {
                    // With isCreateElement false, the first missing level ends the walk with null.
                    // With true, a missing element is appended with the name "prefix:name" and
                    // found again before the walk goes deeper.
                    if (isCreateElement)
                    {
                        PrintTicketElement.Add(new XElement(psfNs + "Feature",
                                                            new XAttribute("name", FeaturePrefix + ":" + FeatureName)
                                                            ));
                        gotElement = PropertyUtil.GetElement(PrintTicketElement, "Feature", FeatureName, FeaturePrefix);
                        if (gotElement == null)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                XElement Option = PropertyUtil.GetElement(gotElement, "Option", OptionName, OptionPrefix);
                if (Option == null)
                {
                    if (isCreateElement)
                    {
                        gotElement.Add(new XElement(psfNs + "Option",
                                                            new XAttribute("name", OptionPrefix + ":" + OptionName)
                                                            ));
                        Option = PropertyUtil.GetElement(gotElement, "Option", OptionName, OptionPrefix);
                        if (Option == null)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                XElement ScoredProperty = PropertyUtil.GetElement(Option, "ScoredProperty", ScoredPropertyName, ScoredPropertyPrefix);
                if (ScoredProperty == null)
                {
                    if (isCreateElement)
                    {
                        Option.Add(new XElement(psfNs + "ScoredProperty",
                                                            new XAttribute("name", ScoredPropertyPrefix + ":" + ScoredPropertyName)
                                                            ));
                        ScoredProperty = PropertyUtil.GetElement(Option, "ScoredProperty", ScoredPropertyName, ScoredPropertyPrefix);
                        if (ScoredProperty == null)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                return ScoredProperty;
            }
            catch (Exception)
            {
                // Every failure, including a null root, becomes null, so callers see it only as a
                // missing element.
                return null;
            }
        }

        /// <summary>
        /// XElementから各要素（要素名）を取得
        /// </summary>
        /// <param name="RootElement">探す元要素ルート</param>
        /// <param name="ElementName">探す要素</param>
        /// <param name="AttributeNameStr">要素の値</param>
        /// <param name="PrefixName">探す要素のない場合</param>
        /// <returns></returns>
        private static XElement GetElement(XElement RootElement, string ElementName, string AttributeNameStr, string PrefixName)
        {
            try
            {
                // Only direct children in the psf namespace are searched, and the name attribute
                // is compared as text, so a name matches only when written with exactly this
                // prefix. Single throws for zero matches and for several, and the catch turns
                // either case into null.
                return (from elementType in RootElement.Elements(psfNs + ElementName)
                        where (string)elementType.Attribute("name") == PrefixName + ":" + AttributeNameStr
                        select elementType).Single();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// SkyPrefix、Pskの分割
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="Name"></param>
        /// <param name="PrefixName"></param>
        /// <returns></returns>
        private static bool SeparatePrefix(string srcString, ref string Name, ref string PrefixName)
        {
            string PrefixStr = "";
            // skyPrefix is tested before psk, and the prefix may appear anywhere in the string. If
            // neither is found, Name and PrefixName are left unchanged and false is returned.
            if (0 <= srcString.IndexOf(skyPrefix))
            {
                PrefixStr = skyPrefix + ":";
                PrefixName = skyPrefix;
            }
            else if (0 <= srcString.IndexOf(pskPrefix))
            {
                PrefixStr = pskPrefix + ":";
                PrefixName = pskPrefix;
            }
            else
            {
                return false;
            }

            // Every occurrence of "prefix:" is removed; for example, "ns0000:Paper" gives "Paper".
            Name = srcString.Replace(PrefixStr, "");
            return true;
        }

        public static void ForceChangeConflictFlag(TORNERIAPrintTicket ticket, ref long lConflictFlag)
        {
            // Reads four settings and only clears bits in lConflictFlag, never setting any; all
            // clearing requires TimeStampFlag to be 0.
            int nTimestampFlag = 0, nSecurityType = 0, nStandardType = 0;
            string strPDFVersion = "";

            ticket.Get(SettingIdentifier.TimeStampFlag, ref nTimestampFlag);
            ticket.Get(SettingIdentifier.SecurityType, ref nSecurityType);
            ticket.Get(SettingIdentifier.StandardType, ref nStandardType);
            ticket.Get(SettingIdentifier.PDFVersion, ref strPDFVersion);

            if (nTimestampFlag == 0)
            {
                //Bit off タイムスタンプ付：ON、PDFVersion != 1.4
                lConflictFlag &= ~TORNERIAConflict.BIT_FLAG_TIMESTAMP_VISIBLE_SIGN;

                // The security checks apply only when StandardType is 0, and SecurityType 1 clears
                // the password bit with no version check.
                if (nStandardType == 0)
                {
                    //Option
                    if (1 == nSecurityType)
                    {
                        //Bit off オプション : パスワード, PDFVersion == 1.7 EL3
                        lConflictFlag &= ~TORNERIAConflict.BIT_FLAG_SECTYPE_PASS;
                    }
                    else if (2 == nSecurityType)
                    {
                        //Bit off オプション : Adobe Digital Signature, PDFVersion != 1.3 && PDFVersion != 1.4
                        if (!"1.3".Equals(strPDFVersion) && !"1.4".Equals(strPDFVersion))
                        {
                            // The version test is an exact string comparison, so SecurityType 2
                            // with "1.7" clears the PKI bit while "1.4" keeps it.
                            lConflictFlag &= ~TORNERIAConflict.BIT_FLAG_SECTYPE_PKI;
                        }
                    }
                }
            }

        }
    }


}
