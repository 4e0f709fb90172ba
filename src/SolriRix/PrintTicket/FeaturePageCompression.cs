/*
 * Holds the nine integer page-compression settings of a print ticket and sends each get, set,
 * check and default query to the matching property object, chosen by SettingIdentifier. Initialize
 * must run first. It loads every property from the PrintTicket and PrintCapabilities XML, then
 * derives conflict bits from the loaded values. Set and Initialize keep the caller's shared
 * conflictManageFlag in step with the current values through UpdateConflictManageFlag, while Check
 * only tests a value and never edits that flag. Update writes every property back into the ticket,
 * and the string overloads accept no identifier at all.
 */
namespace SolriRix.PrintTicket
{
    using System;
    using System.Xml.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Dispatcher for compression-related settings. Each property object below supplies its own
    /// current value, default, validation and ticket update, and this class only picks which one to
    /// call and maintains the conflict bits.
    /// </summary>
    internal class FeaturePageCompression : FeatureProperty
    {
        /// <summary>
        /// Identifiers this feature answers for. IsManageThisSetting reads only this set, and
        /// Initialize walks it to rebuild conflict bits, so it has to match the cases handled in
        /// the switches below.
        /// </summary>
        private HashSet<SettingIdentifier> ManageSettingList;

        /// <summary>
        /// The nine property fields are typed as IntegerProperty, so every access goes through Get,
        /// Set, Check, Update and GetDefault with int values.
        /// </summary>
        private IntegerProperty CompressContents;

        private IntegerProperty CompressStreamAsAscii;

        private IntegerProperty PDFObjectCompressionType;

        private IntegerProperty Downsampling;

        private IntegerProperty DownsamplingDPI;

        private IntegerProperty ColorCompressMethod;

        private IntegerProperty ColorCompressQuality;

        private IntegerProperty MonochromeCompressMethod;

        private IntegerProperty PageCompressPredictor;

        /// <summary>
        /// Whether "not recommend" conflicts are ignored. Initialize and
        /// SetIgonoreNotRecommendConflict store it, and it is passed unchanged to every property
        /// Set and Check call.
        /// </summary>
        private bool m_bIgonoreNotRecommendConflict;

        /// <summary>
        /// Default constructor
        /// set ManageSettingList, PropertyList
        /// </summary>
        public FeaturePageCompression()
        {
            // Every property object is created here, but only Initialize loads them from a ticket,
            // so Initialize is the first call expected after construction.
            ManageSettingList = new HashSet<SettingIdentifier>();

            CompressContents = new CCompressContents();
            CompressStreamAsAscii = new CCompressStreamAsAscii();
            PDFObjectCompressionType = new CPDFObjectCompressionType();
            Downsampling = new CDownsampling();
            DownsamplingDPI = new CDownsamplingDPI();
            ColorCompressMethod = new CColorCompressMethod();
            ColorCompressQuality = new CColorCompressQuality();
            MonochromeCompressMethod = new CMonochromeCompressMethod();
            PageCompressPredictor = new CPageCompressPredictor();

            // These nine identifiers match the nine cases in Get, Set, Check and GetDefault. An
            // identifier added here without a case would be claimed by IsManageThisSetting yet
            // rejected with ERR_INTERNAL_ERROR.
            ManageSettingList.Add(SettingIdentifier.CompressContents);
            ManageSettingList.Add(SettingIdentifier.CompressStreamAsAscii);
            ManageSettingList.Add(SettingIdentifier.PDFObjectCompressionType);
            ManageSettingList.Add(SettingIdentifier.Downsampling);
            ManageSettingList.Add(SettingIdentifier.DownsamplingDPI);
            ManageSettingList.Add(SettingIdentifier.ColorCompressMethod);
            ManageSettingList.Add(SettingIdentifier.ColorCompressQuality);
            ManageSettingList.Add(SettingIdentifier.MonochromeCompressMethod);
            ManageSettingList.Add(SettingIdentifier.PageCompressPredictor);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="PrintTicket">PrintTicket</param>
        /// <param name="PrintCapabilities">PrintCapabilities</param>
        /// <param name="bDefault">If it's true build default Print Ticket</param>
        /// <param name="bIgnore">If it's true ignore "not recommend" conflicts</param>
        /// <param name="conflictManageFlag">conflictManageFlag</param>
        /// <returns>error code</returns>
        public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
        {
            // hr starts as ERR_INTERNAL_ERROR and is handed by ref to each GetThrow call. Whatever
            // it holds when an exception leaves the try block is what the catch returns.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            // Stored before any property loads, so later Set and Check calls use it even if
            // loading stops part way.
            m_bIgonoreNotRecommendConflict = bIgnore;

            // Properties load in this fixed sequence. If one GetThrow call throws, the properties
            // after it stay unloaded, the catch returns hr, and the flag loop below is skipped,
            // leaving conflictManageFlag exactly as the caller passed it.
            try
            {
                // initialize
                PropertyUtil.GetThrow(CompressContents.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(CompressStreamAsAscii.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(PDFObjectCompressionType.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(Downsampling.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(DownsamplingDPI.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(ColorCompressMethod.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(ColorCompressQuality.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(MonochromeCompressMethod.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
                PropertyUtil.GetThrow(PageCompressPredictor.Initialize(PrintTicket, PrintCapabilities, bDefault), ref hr);
            }
            catch
            {
                // error
                return hr;
            }

            // update conflictManageFlag
            foreach (SettingIdentifier identifier in ManageSettingList)
            {
                // Enumeration order of the HashSet does not matter here. Each identifier touches
                // its own group of bits, and identifiers without conflict bits leave the flag
                // unchanged. Running this after all loads makes the bits describe the values read
                // from the ticket.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            // Reached only when all nine properties loaded without an exception.
            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// CheckIsManageThisSetting
        /// check this child cust setting can manage identifier
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <returns>true - this child can manage identifier, false - cannot</returns>
        public override bool IsManageThisSetting(SettingIdentifier identifier)
        {

            // use HashSet
            return ManageSettingList.Contains(identifier);
        }

        /// <summary>
        /// Get specific identifier status.
        /// If identifier cannot be retrun iValue, return returns ERR_INTERNAL_ERROR
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">get status</param>
        /// <returns>error code</returns>
        public override long Get(SettingIdentifier identifier, ref int iValue)
        {

            // Copies the property's current value into iValue. For an identifier outside the nine,
            // iValue is left untouched and ERR_INTERNAL_ERROR is returned.
            switch (identifier)
            {
                case SettingIdentifier.CompressContents:
                    iValue = CompressContents.Get();
                    break;
                case SettingIdentifier.CompressStreamAsAscii:
                    iValue = CompressStreamAsAscii.Get();
                    break;
                case SettingIdentifier.PDFObjectCompressionType:
                    iValue = PDFObjectCompressionType.Get();
                    break;
                case SettingIdentifier.Downsampling:
                    iValue = Downsampling.Get();
                    break;
                case SettingIdentifier.DownsamplingDPI:
                    iValue = DownsamplingDPI.Get();
                    break;
                case SettingIdentifier.ColorCompressMethod:
                    iValue = ColorCompressMethod.Get();
                    break;
                case SettingIdentifier.ColorCompressQuality:
                    iValue = ColorCompressQuality.Get();
                    break;
                case SettingIdentifier.MonochromeCompressMethod:
                    iValue = MonochromeCompressMethod.Get();
                    break;
                case SettingIdentifier.PageCompressPredictor:
                    iValue = PageCompressPredictor.Get();
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }
            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// Get specific identifier status.
        /// If identifier cannot be retrun iValue, return returns ERR_INTERNAL_ERROR
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">get status refernece object, child must set string object and function returns</param>
        /// <returns>error code</returns>
        public override long Get(SettingIdentifier identifier, ref String strValue)
        {

            // No compression setting holds a string, so this overload returns ERR_INTERNAL_ERROR
            // for every identifier and leaves strValue untouched.
            return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
        }

        /// <summary>
        /// Set(setter)
        /// set new property
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">new property</param>
        /// <param name="conflictManageFlag">conflictFlag(common value)</param>
        /// <param name="checkTarget">checktarget(common value)</param>
        /// <returns>error code</returns>
        public override long Set(SettingIdentifier identifier, int iValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // Each handled case overwrites hr with the property's own result. The initial value is
            // returned only if that never happens.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            switch (identifier)
            {
                case SettingIdentifier.CompressContents:
                    // conflictManageFlag reaches the property by value, so the property can test
                    // the new value against it but cannot change it. Only UpdateConflictManageFlag
                    // below edits the caller's copy.
                    hr = CompressContents.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.CompressStreamAsAscii:
                    hr = CompressStreamAsAscii.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.PDFObjectCompressionType:
                    hr = PDFObjectCompressionType.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.Downsampling:
                    hr = Downsampling.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.DownsamplingDPI:
                    hr = DownsamplingDPI.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.ColorCompressMethod:
                    hr = ColorCompressMethod.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.ColorCompressQuality:
                    hr = ColorCompressQuality.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.MonochromeCompressMethod:
                    hr = MonochromeCompressMethod.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                case SettingIdentifier.PageCompressPredictor:
                    hr = PageCompressPredictor.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }

            // on success, update conflictManageFlag
            if (hr == (long)TORNERIA_API.ERR_NONE)
            {
                // Bits are refreshed only after a successful set, so a rejected value leaves the
                // shared flag describing the old value. Example: moving Downsampling from 300 dpi
                // to 600 dpi clears the 300 dpi bit and sets the 600 dpi bit, while a failed
                // attempt keeps the 300 dpi bit.
                UpdateConflictManageFlag(identifier, ref conflictManageFlag);
            }

            return hr;
        }

        /// <summary>
        /// Set(setter)
        /// set new property
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">new property</param>
        /// <param name="conflictManageFlag">conflictFlag(common value)</param>
        /// <param name="checkTarget">checktarget(common value)</param>
        /// <returns>error code</returns>
        public override long Set(SettingIdentifier identifier, String strValue, ref long conflictManageFlag, CheckTarget checkTarget)
        {
            // No compression setting takes a string, so every identifier is rejected here and
            // conflictManageFlag is left as passed.
            return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
        }

        /// <summary>
        /// Check will try to check(dummy set) by parameters
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">new property</param>
        /// <param name="checkTarget">checkTarget</param>
        /// <param name="conflictManageFlag">conflict manage flag</param>
        /// <param name="conflictedFlag">conflict notify flag</param>
        /// <returns>error code</returns>
        public override long Check(SettingIdentifier identifier, int iValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // Mirrors Set but works as a test. conflictManageFlag arrives by value and
            // UpdateConflictManageFlag is not called, so this method stores nothing and touches no
            // shared flag. Besides the error code, the only output is whatever the property writes
            // into conflictedFlag.
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            switch (identifier)
            {
                case SettingIdentifier.CompressContents:
                    hr = CompressContents.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.CompressStreamAsAscii:
                    hr = CompressStreamAsAscii.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.PDFObjectCompressionType:
                    hr = PDFObjectCompressionType.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.Downsampling:
                    hr = Downsampling.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.DownsamplingDPI:
                    hr = DownsamplingDPI.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.ColorCompressMethod:
                    hr = ColorCompressMethod.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.ColorCompressQuality:
                    hr = ColorCompressQuality.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.MonochromeCompressMethod:
                    hr = MonochromeCompressMethod.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                case SettingIdentifier.PageCompressPredictor:
                    hr = PageCompressPredictor.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }


            // Returns the property's verdict unchanged. A conflict found by the property reaches
            // the caller both here and through conflictedFlag.
            return hr;
        }

        /// <summary>
        /// Check(setter)
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">new property</param>
        /// <param name="checkTarget">checkTarget</param>
        /// <param name="conflictManageFlag">conflict manage flag</param>
        /// <param name="conflictedFlag">conflict notify flag</param>
        /// <returns>error code</returns>
        public override long Check(SettingIdentifier identifier, String strValue, CheckTarget checkTarget, long conflictManageFlag, ref long conflictedFlag)
        {
            // No string settings exist in this feature, so every string check returns
            // ERR_INTERNAL_ERROR and conflictedFlag is not touched.
            return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
        }

        /// <summary>
        /// Update PrintTicket values which modified in cust setting class
        /// </summary>
        /// <param name="PrintTicket">PrintTicket(inout)</param>
        /// <returns>error code</returns>
        public override long Update(ref XElement PrintTicket)
        {
            long hr = (long)TORNERIA_API.ERR_INTERNAL_ERROR;

            // Each property writes into the same PrintTicket element in turn. If one fails, the
            // later ones are not written, so the ticket may carry only part of the settings when
            // hr is returned.
            try
            {
                PropertyUtil.GetThrow(CompressContents.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(CompressStreamAsAscii.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(PDFObjectCompressionType.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(Downsampling.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(DownsamplingDPI.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(ColorCompressMethod.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(ColorCompressQuality.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(MonochromeCompressMethod.Update(ref PrintTicket), ref hr);
                PropertyUtil.GetThrow(PageCompressPredictor.Update(ref PrintTicket), ref hr);
            }
            catch
            {
                return hr;
            }

            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// This method is called when you set "not recommend" settings, 
        /// derived class should check if it needs or not
        /// </summary>
        /// <param name="isIgnore">bool</param>
        public override void SetIgonoreNotRecommendConflict(bool isIgnore)
        {
            // Affects only later Set and Check calls. Values already stored are not re-validated
            // under the new setting.
            m_bIgonoreNotRecommendConflict = isIgnore;
        }

        /// <summary>
        /// Get specific identifier default value
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="iValue">get value</param>
        /// <returns>error code</returns>
        public override long GetDefault(SettingIdentifier identifier, ref int iValue)
        {

            // Reports each property's default rather than its current value, using the same nine
            // identifiers as Get. Unknown identifiers leave iValue untouched.
            switch (identifier)
            {
                case SettingIdentifier.CompressContents:
                    iValue = CompressContents.GetDefault();
                    break;
                case SettingIdentifier.CompressStreamAsAscii:
                    iValue = CompressStreamAsAscii.GetDefault();
                    break;
                case SettingIdentifier.PDFObjectCompressionType:
                    iValue = PDFObjectCompressionType.GetDefault();
                    break;
                case SettingIdentifier.Downsampling:
                    iValue = Downsampling.GetDefault();
                    break;
                case SettingIdentifier.DownsamplingDPI:
                    iValue = DownsamplingDPI.GetDefault();
                    break;
                case SettingIdentifier.ColorCompressMethod:
                    iValue = ColorCompressMethod.GetDefault();
                    break;
                case SettingIdentifier.ColorCompressQuality:
                    iValue = ColorCompressQuality.GetDefault();
                    break;
                case SettingIdentifier.MonochromeCompressMethod:
                    iValue = MonochromeCompressMethod.GetDefault();
                    break;
                case SettingIdentifier.PageCompressPredictor:
                    iValue = PageCompressPredictor.GetDefault();
                    break;
                default:
                    return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
            }
            return (long)TORNERIA_API.ERR_NONE;
        }

        /// <summary>
        /// Get specific identifier default value
        /// </summary>
        /// <param name="identifier">identifier</param>
        /// <param name="strValue">get value</param>
        /// <returns>error code</returns>
        public override long GetDefault(SettingIdentifier identifier, ref string strValue)
        {

            // No string defaults exist here, so every identifier returns ERR_INTERNAL_ERROR.
            return (long)TORNERIA_API.ERR_INTERNAL_ERROR;
        }

        /// <summary>
        /// Update conflictManageFlag in this function
        /// </summary>
        /// <param name="identifier">changed identifier</param>
        /// <param name="conflictManageFlag">conflictManageFlag</param>
        private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
        {
            // For each identifier that owns conflict bits, clears every bit of its group first and
            // then sets at most one from the property's current value, so a group never holds two
            // states at once. CompressContents, CompressStreamAsAscii, DownsamplingDPI,
            // ColorCompressQuality and PageCompressPredictor own no bits and fall to default.
            switch (identifier)
            {
                case SettingIdentifier.PDFObjectCompressionType:
                    // flush flags
                    conflictManageFlag &= (~(long)TORNERIA_API.TORNERIA_API_CONFLICT_PDFCOMPRESS_SELECTED_OBJECTS);
                    conflictManageFlag &= (~(long)TORNERIA_API.TORNERIA_API_CONFLICT_PDFCOMPRESS_ALL_OBJECTS);

                    // Only the two object-type choices map to bits. Any other value leaves both
                    // cleared.
                    switch (PDFObjectCompressionType.Get())
                    {
                        case (int)CPDFObjectCompressionType.Value.BySelectedObjectType:
                            conflictManageFlag |= (long)TORNERIA_API.TORNERIA_API_CONFLICT_PDFCOMPRESS_SELECTED_OBJECTS;
                            break;

                        case (int)CPDFObjectCompressionType.Value.ByAllObjectType:
                            conflictManageFlag |= (long)TORNERIA_API.TORNERIA_API_CONFLICT_PDFCOMPRESS_ALL_OBJECTS;
                            break;

                        default:
                            break;
                    }
                    break;
                case SettingIdentifier.ColorCompressMethod:
                    // flush flags
                    conflictManageFlag &= (~(long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_COLOR_LOSSY_COMPRESSION);

                    // Only LossyJPEG sets the color lossy bit. Every other method leaves it
                    // cleared after the flush above.
                    switch (ColorCompressMethod.Get())
                    {
                        case (int)CColorCompressMethod.Value.LossyJPEG:
                            conflictManageFlag |= (long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_COLOR_LOSSY_COMPRESSION;
                            break;

                        default:
                            break;
                    }
                    break;
                case SettingIdentifier.Downsampling:
                    // flush flags                                    
                    conflictManageFlag &= (~(long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_DOWNSAMPLING_300DPI);
                    conflictManageFlag &= (~(long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_DOWNSAMPLING_600DPI);
                    conflictManageFlag &= (~(long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_DOWNSAMPLING_1200DPI);

                    // Example: DownsamplingWith1200dpi leaves only the 1200 dpi bit set. A value
                    // outside the three listed cases has no branch, so all three bits stay
                    // cleared.
                    switch (Downsampling.Get())
                    {
                        case (int)CDownsampling.Value.DownsamplingWith300dpi:
                            conflictManageFlag |= (long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_DOWNSAMPLING_300DPI;
                            break;

                        case (int)CDownsampling.Value.DownsamplingWith600dpi:
                            conflictManageFlag |= (long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_DOWNSAMPLING_600DPI;
                            break;

                        case (int)CDownsampling.Value.DownsamplingWith1200dpi:
                            conflictManageFlag |= (long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_DOWNSAMPLING_1200DPI;
                            break;
                    }

                    break;
                case SettingIdentifier.MonochromeCompressMethod:
                    // flush flags                  
                    conflictManageFlag &= (~(long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_MONOCHROME_LOSSY_COMPRESSION);

                    // Only LossyJBIG2 sets the monochrome lossy bit. Any other method leaves it
                    // cleared.
                    switch (MonochromeCompressMethod.Get())
                    {
                        case (int)CMonochromeCompressMethod.Value.LossyJBIG2:
                            conflictManageFlag |= (long)TORNERIA_API.TORNERIA_API_CONFLICT_IMAGE_MONOCHROME_LOSSY_COMPRESSION;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
