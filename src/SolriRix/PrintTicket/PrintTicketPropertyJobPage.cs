/*
 * Maps several job and page print ticket features onto the integer and string setting bases, each
 * subclass fixing its limits, default, and feature, option and scored property names in its
 * constructor. Initialize reads the ticket into m_beforeValue and m_afterValue; when the lookup
 * returns 0x80000203 and defaults are allowed, it uses m_defaultValue and sets m_isNoElement. The
 * inherited Set and Check validate against the limits and change only m_afterValue. Update writes
 * back to the ticket only when m_afterValue differs from m_beforeValue or the element was missing,
 * so Initialize must run before Set or Update.
 */
using System;
using System.Xml.Linq;

///	@brief Define setting item classes for print ticket options of the job and page.

namespace SolriRix.PrintTicket
{
		/// @brief Setting property class for PageOrientation.
		internal class CPageOrientation : IntegerProperty{
				/// <summary>
				/// Value 0 stands for Portrait and 1 for Landscape; with limits 0..1, base CheckInt
				/// rejects 2 with 0x80000101 and -1 with 0x80000102. Option and scored property
				/// names stay null because the value is carried by the option name itself.
				/// </summary>
				internal CPageOrientation(){
						m_beforeValue = 0;
						m_afterValue = 0;
						m_isNoElement = false;
						m_lowerLimit = 0;
						m_upperLimit = 1;
						m_defaultValue = 0;
						m_featureName = "PageOrientation";
						m_optionName = null;
						m_scoredPropertyName = null;
				}

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefaulFlag">bDefaulFlag</param>
				/// <returns>error code</returns>
				internal override long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefaulFlag){
						// Reads the name of the option chosen under the PageOrientation feature,
						// looked up with the "psk" prefix; the returned prefix is not used here.
						string optionName = "";
						string prefix = "";
						long lRtn = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket,
										m_featureName,"psk",ref optionName,ref prefix);
						if(lRtn == 0L){
								// Any option name other than these two falls back to
								// m_defaultValue, so it reads as 0 (Portrait).
								if(optionName.Equals("Portrait")){
										m_beforeValue = 0;
								}else if(optionName.Equals("Landscape")){
										m_beforeValue = 1;
								}else{
										m_beforeValue = m_defaultValue;
								}
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){//Print Ticket has not the node.
								// When bDefaulFlag is false, the missing-node code 0x80000203 is
								// returned to the caller and the values are left untouched.
								if(bDefaulFlag){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										m_isNoElement = true;
								}
						}
						return lRtn;
				}

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public override long Update(ref XElement PrintTicket){
						// m_isNoElement forces a write even when the value is unchanged, so a
						// feature that was missing from the ticket gets added with its default.
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						string optionValue;
						// Any nonzero value writes Landscape; the 0..1 limits keep it to 1 only
						// when the value went through a base check.
						if(m_afterValue == 0){
								optionValue = "Portrait";
						}else{
								optionValue = "Landscape";
						}
						long lRtn = PropertyUtil.SetPrintTicketOptionNameValue(ref PrintTicket,
										m_featureName,"psk",optionValue,"psk");
						return lRtn;
				}
		}

		/// @brief Setting property class for JobInputBin.
		internal class CJobInputBin : StringProperty{
				/// <summary>
				/// The bin is stored as an option name. The limit of 128 is counted in characters
				/// because m_IsByteCheck keeps its default of false. "AutoSelect" is used when the
				/// feature is absent.
				/// </summary>
				internal CJobInputBin(){
						m_beforeValue = "";
						m_afterValue = "";
						m_isNoElement = false;
						m_lowerLimit = 0;
						m_upperLimit = 128;
						m_defaultValue = "AutoSelect";
						m_featureName = "JobInputBin";
						m_optionName = null;
						m_scoredPropertyName = null;
				}

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefaulFlag">bDefaulFlag</param>
				/// <returns>error code</returns>
				internal override long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefaulFlag){
						string optionName = "";
						string prefix = "";
						long lRtn = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket,
										m_featureName,"psk",ref optionName,ref prefix);
						if(lRtn == 0L){
								// The option name itself becomes the value and the read prefix is
								// dropped; Update always writes the name back with the "psk"
								// prefix.
								m_beforeValue = optionName;
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){//Print Ticket has not the node.
								if(bDefaulFlag){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										m_isNoElement = true;
								}
						}
						return lRtn;
				}

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public override long Update(ref XElement PrintTicket){
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						long lRtn = PropertyUtil.SetPrintTicketOptionNameValue(ref PrintTicket,
										m_featureName,"psk",m_afterValue,"psk");
						return lRtn;
				}
		}

		/// @brief Setting property class for PageResolutionX.
		internal class CPageResolutionX : IntegerProperty{
				/// <summary>
				/// Range 72..2400 with default 600. Reads and writes the ResolutionX scored
				/// property inside whichever option the PageResolution feature holds.
				/// </summary>
				internal CPageResolutionX(){
						m_beforeValue = 0;
						m_afterValue = 0;
						m_isNoElement = false;
						m_lowerLimit = 72;
						m_upperLimit = 2400;
						m_defaultValue = 600;
						m_featureName = "PageResolution";
						m_optionName = null;
						m_scoredPropertyName = "ResolutionX";
				}

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefaulFlag">bDefaulFlag</param>
				/// <returns>error code</returns>
				internal override long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefaulFlag){
						long lRtn = 0L;
						string prefix = "";
						string optionName = "";
						// Two-step read: first find the chosen option and its prefix, then read
						// ResolutionX inside that option using that prefix. If the first step
						// fails, the second is skipped and its code goes to the missing-node
						// branch.
						lRtn = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket,
										m_featureName,"psk",ref optionName,ref prefix);
						string value = "";
						if(lRtn == 0L){
								lRtn = PropertyUtil.GetPrintTicketValue(PrintTicket,m_featureName,optionName,m_scoredPropertyName,
												ref value,"psk",prefix,"psk");
						}
						if(lRtn == 0L){
								// int.Parse throws on non-numeric text, and nothing here catches
								// it.
								m_beforeValue = int.Parse(value);
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){//Print Ticket has not the node.
								if(bDefaulFlag){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										m_isNoElement = true;
								}
						}
						return lRtn;
				}

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public override long Update(ref XElement PrintTicket){
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						string optionName = "";
						string ns = "";
						// Reuses the ticket's current option prefix. If that lookup fails for any
						// reason, the prefix falls back to "ns0000" and the error is cleared, so
						// the write still goes ahead.
						long lRtn = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket,
										m_featureName,"psk",ref optionName,ref ns);
						if(lRtn != 0L){
								ns = "ns0000";
								lRtn = 0L;
						}
						// Only seven values have an option name: 600 gives RES600DPI. A value such
						// as 200 passes CheckInt's 72..2400 range, yet here it returns 0x80000000
						// and leaves the ticket unchanged.
						switch(m_afterValue){
								case 72:
										optionName = "RES72DPI";
										break;
								case 96:
										optionName = "RES96DPI";
										break;
								case 150:
										optionName = "RES150DPI";
										break;
								case 300:
										optionName = "RES300DPI";
										break;
								case 600:
										optionName = "RES600DPI";
										break;
								case 1200:
										optionName = "RES1200DPI";
										break;
								case 2400:
										optionName = "RES2400DPI";
										break;
								default:
										lRtn = 0x80000000L;
										break;
						}
						if(lRtn != 0L){
								return lRtn;
						}
						// The option named from the table is placed in the feature before the
						// scored property is written under that same option name; if this step
						// fails, nothing more is written.
						lRtn = PropertyUtil.ResetInFeatureElement(ref PrintTicket,
										m_featureName, optionName, "psk", ns);
						if(lRtn != 0L){
								return lRtn;
						}
						string strValue = m_afterValue.ToString();
						// Both the X and Y classes write into the same PageResolution feature, and
						// each picks the option name from its own axis value only.
						lRtn = PropertyUtil.SetPrintTicketValue(ref PrintTicket,
										m_featureName,optionName,m_scoredPropertyName, strValue, false,"psk", ns, "psk");
						return lRtn;
				}
		}

		/// @brief Setting property class for PageResolutionY.
		internal class CPageResolutionY : IntegerProperty{
				/// <summary>
				/// Same limits, default and feature as CPageResolutionX, but it works on the
				/// ResolutionY scored property.
				/// </summary>
				internal CPageResolutionY(){
						m_beforeValue = 0;
						m_afterValue = 0;
						m_isNoElement = false;
						m_lowerLimit = 72;
						m_upperLimit = 2400;
						m_defaultValue = 600;
						m_featureName = "PageResolution";
						m_optionName = null;
						m_scoredPropertyName = "ResolutionY";
				}

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefaulFlag">bDefaulFlag</param>
				/// <returns>error code</returns>
				internal override long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefaulFlag){
						long lRtn = 0L;
						string prefix = "";
						string optionName = "";
						lRtn = PropertyUtil.GetPrintTicketOptionNameValue(PrintTicket,
										m_featureName,"psk",ref optionName,ref prefix);
						string value = "";
						if(lRtn == 0L){
								lRtn = PropertyUtil.GetPrintTicketValue(PrintTicket,m_featureName,optionName,m_scoredPropertyName,
												ref value,"psk",prefix,"psk");
						}
						if(lRtn == 0L){
								m_beforeValue = int.Parse(value);
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){//Print Ticket has not the node.
								if(bDefaulFlag){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										m_isNoElement = true;
								}
						}
						return lRtn;
				}

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public override long Update(ref XElement PrintTicket){
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						long lRtn = 0L;
						// Unlike the X axis, the option prefix is always "ns0000" and is never
						// read from the ticket, so Initialize's prefix has no effect on the write.
						string ns = "ns0000";
						string optionName = "";
						// Same option table as the X axis; for example, 1200 gives RES1200DPI, and
						// an unlisted value returns 0x80000000.
						switch(m_afterValue){
								case 72:
										optionName = "RES72DPI";
										break;
								case 96:
										optionName = "RES96DPI";
										break;
								case 150:
										optionName = "RES150DPI";
										break;
								case 300:
										optionName = "RES300DPI";
										break;
								case 600:
										optionName = "RES600DPI";
										break;
								case 1200:
										optionName = "RES1200DPI";
										break;
								case 2400:
										optionName = "RES2400DPI";
										break;
								default:
										lRtn = 0x80000000L;
										break;
						}
						if(lRtn != 0L){
								return lRtn;
						}
						lRtn = PropertyUtil.ResetInFeatureElement(ref PrintTicket,
										m_featureName, optionName, "psk", ns);
						if(lRtn != 0L){
								return lRtn;
						}
						string strValue = m_afterValue.ToString();
						lRtn = PropertyUtil.SetPrintTicketValue(ref PrintTicket,
										m_featureName,optionName,m_scoredPropertyName, strValue, false,"psk", ns, "psk");
						return lRtn;
				}
		}

		/// @brief Setting property class for device bits per pixel.
		internal class CDeviceBitsPerPixel : IntegerProperty{
				/// <summary>
				/// Lower and upper limits are both 24, so CheckInt accepts only 24. Reads
				/// DeviceBitsPerPixel inside the Color option of PageOutputColor.
				/// </summary>
				internal CDeviceBitsPerPixel(){
						m_beforeValue = 0;
						m_afterValue = 0;
						m_isNoElement = false;
						m_lowerLimit = 24;
						m_upperLimit = 24;
						m_defaultValue = 24;
						m_featureName = "PageOutputColor";
						m_optionName = "Color";
						m_scoredPropertyName = "DeviceBitsPerPixel";
				}

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefaulFlag">bDefaulFlag</param>
				/// <returns>error code</returns>
				internal override long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefaulFlag){
						string strValue = "";
						// The "psk" prefix is passed for the feature, option and scored property
						// alike, instead of the defaults used by the base Initialize.
						long lRtn = PropertyUtil.GetPrintTicketValue(PrintTicket,m_featureName,m_optionName,m_scoredPropertyName,
										ref strValue,"psk","psk","psk");
						if(lRtn == 0L){
								// int.Parse throws on non-numeric text, and nothing here catches
								// it.
								m_beforeValue = int.Parse(strValue);
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){//Print Ticket has not the node.
								if(bDefaulFlag){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										m_isNoElement = true;
								}
						}
						return lRtn;
				}

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public override long Update(ref XElement PrintTicket){
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						// Written back as decimal text under the Color option, using the same
						// three "psk" prefixes as the read.
						string strValue = m_afterValue.ToString();
						long lRtn = PropertyUtil.SetPrintTicketValue(ref PrintTicket,
										m_featureName,m_optionName,m_scoredPropertyName, strValue, false,"psk", "psk", "psk");
						return lRtn;
				}
		}

		/// @brief Setting property class for driver bits per pixel.
		internal class CDriverBitsPerPixel : IntegerProperty{
				/// <summary>
				/// Same shape and 24..24 limits as CDeviceBitsPerPixel, but it works on the
				/// DriverBitsPerPixel scored property.
				/// </summary>
				internal CDriverBitsPerPixel(){
						m_beforeValue = 0;
						m_afterValue = 0;
						m_isNoElement = false;
						m_lowerLimit = 24;
						m_upperLimit = 24;
						m_defaultValue = 24;
						m_featureName = "PageOutputColor";
						m_optionName = "Color";
						m_scoredPropertyName = "DriverBitsPerPixel";
				}

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefaulFlag">bDefaulFlag</param>
				/// <returns>error code</returns>
				internal override long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefaulFlag){
						string strValue = "";
						long lRtn = PropertyUtil.GetPrintTicketValue(PrintTicket,m_featureName,m_optionName,m_scoredPropertyName,
										ref strValue,"psk","psk","psk");
						if(lRtn == 0L){
								// int.Parse throws on non-numeric text, and nothing here catches
								// it.
								m_beforeValue = int.Parse(strValue);
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){//Print Ticket has not the node.
								if(bDefaulFlag){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										m_isNoElement = true;
								}
						}
						return lRtn;
				}
				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public override long Update(ref XElement PrintTicket){
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						string strValue = m_afterValue.ToString();
						// Written back under the fixed Color option, so the value is stored there
						// whichever output color option the ticket currently selects.
						long lRtn = PropertyUtil.SetPrintTicketValue(ref PrintTicket,
										m_featureName,m_optionName,m_scoredPropertyName, strValue, false,"psk", "psk", "psk");
						return lRtn;
				}
		}
}
