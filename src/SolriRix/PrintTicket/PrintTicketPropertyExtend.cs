using System;
using System.Text;
using System.IO;
using System.Xml.Linq;

///	@brief Define upper setting item classes,which are used in printticket.

namespace SolriRix.PrintTicket
{
		/// @brief String property for normal setting items.
		internal class StringProperty{
				internal string m_beforeValue;
				internal string m_afterValue;
				internal bool m_isNoElement;
				internal int m_lowerLimit;
				internal int m_upperLimit;
				internal string m_defaultValue;
				internal string m_featureName;
				internal string m_optionName;
				internal string m_scoredPropertyName;
				/// <summary>
				/// When set, the limits count Shift_JIS bytes instead of UTF-16 characters.
				/// </summary>
				internal bool m_IsByteCheck;

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefault">bDefault</param>
				/// <returns>error code</returns>
				internal virtual long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefault){
						long lRtn = 0L;
						string strValue = "";
						lRtn = PropertyUtil.GetPrintTicketValue(
										PrintTicket,m_featureName,m_optionName,m_scoredPropertyName, ref strValue);
						if(lRtn == 0L){
								m_beforeValue = strValue;
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){
								if(bDefault){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										m_isNoElement = true;
								}
						}
						return lRtn;
				}

				/// <summary>
				/// Get
				/// </summary>
				/// <returns>after value</returns>
				public virtual string Get(){
						return m_afterValue;
				}

				/// <summary>
				/// Set
				/// </summary>
				/// <param name="setValue">set value</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="bIgnore">does ignore recommend conflict</param>
				/// <param name="checkTarget">check target</param>
				/// <returns>error code</returns>
				public virtual long Set(string setValue,long conflictManageFlag,bool bIgnore,CheckTarget checkTarget){
						long lRtn = 0L;
						long conflictedFlag = 0;
						lRtn = Check(setValue,checkTarget,conflictManageFlag,bIgnore,ref conflictedFlag);
						if(lRtn != 0L){
								return lRtn;
						}
						m_afterValue = setValue;
						return lRtn;
				}

				/// <summary>
				/// Check
				/// </summary>
				/// <param name="checkValue">check value</param>
				/// <param name="checkTarget">check target</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="bIgnore">does ignore recommend conflict</param>
				/// <param name="conflictedFlag">conflicted flag</param>
				/// <returns>error code</returns>
				public virtual long Check(string checkValue,CheckTarget checkTarget,long conflictManageFlag,bool bIgnore,ref long conflictedFlag){
						long lRtn = 0L;
						switch(checkTarget){
								case CheckTarget.All:
										lRtn = CheckString(checkValue);
										if(lRtn != 0L){
												return lRtn;
										}
										lRtn = CheckConflict(checkValue,conflictManageFlag,bIgnore,ref conflictedFlag);
										break;
								case CheckTarget.Base:
										lRtn = CheckString(checkValue);
										break;
								case CheckTarget.Conflict:
										lRtn = CheckConflict(checkValue,conflictManageFlag,bIgnore,ref conflictedFlag);
										break;
								default:
										lRtn = 0x80000000L;
										break;
						}
						return lRtn;
				}

				/// <summary>
				/// GetDefault
				/// </summary>
				/// <returns>default value</returns>
				public virtual string GetDefault(){
						return m_defaultValue;
				}

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public virtual long Update(ref XElement PrintTicket){
						// Strings are compared by value with ==, so a Set that gives back the same
						// text is not written.
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						long lRtn = 0L;
						lRtn = PropertyUtil.SetPrintTicketValue(ref PrintTicket,
										m_featureName,m_optionName,m_scoredPropertyName, m_afterValue, true);
						if(lRtn == 0L){
								m_beforeValue = m_afterValue;
						}
						return lRtn;
				}

				/// <summary>
				/// Check upper limit and lower limit
				/// </summary>
				/// <param name="strValue">Check value</param>
				/// <returns>Error code</returns>
				internal virtual long CheckString(string strValue){
						// A null value throws here in both branches.
						if(m_IsByteCheck){
								// Characters outside Shift_JIS still count toward the limit
								// through the bytes written for their replacement character.
								Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
								int byteCount = Encoding.GetEncoding("Shift_JIS").GetByteCount(strValue);
								if(byteCount > m_upperLimit){
										return 0x80000101L;
								}
								if(byteCount < m_lowerLimit){
										return 0x80000102L;
								}
						}else{
								// Length counts UTF-16 code units, so a surrogate pair counts as
								// 2.
								if(strValue.Length > m_upperLimit){
										return 0x80000101L;
								}
								if(strValue.Length < m_lowerLimit){
										return 0x80000102L;
								}
						}
						return 0L;
				}

				/// <summary>
				/// Get check conflict flag
				/// </summary>
				/// <param name="str">check value</param>
				/// <param name="bIgnore">does ignore recommend conflict</param>
				/// <param name="checkFlag">check flag</param>
				/// <param name="bitFlag">bit flag</param>
				/// <returns>error code</returns>
				internal virtual long GetCheckConflictFlag(string str,bool bIgnore,out long checkFlag,out long bitFlag){
						checkFlag = 0;
						bitFlag = 0;
						return 0L;
				}

				/// <summary>
				/// Check the value is conflicted
				/// </summary>
				/// <param name="str">Check value</param>
				/// <returns>error code</returns>
				internal virtual long CheckConflict(string str,long conflictManageFlag,bool bIgnore,ref long conflictedFlag){
						try{
								long checkFlag,bitFlag;
								long lRtn = GetCheckConflictFlag(str,bIgnore,out checkFlag,out bitFlag);
								if(lRtn != 0L){
										return lRtn;
								}
								long ret = conflictManageFlag & checkFlag;
								if(ret > 0){
										conflictedFlag = ret | bitFlag;
										return TORNERIAConflict.GetBitFlagError(ret);
								}
						}catch{
								return 0x80000000L;
						}
						return 0L;
				}
		}

		/// @brief String path property for setting path items.
		internal class StringPathProperty : StringProperty{
				/// <summary>
				/// Check the value
				/// </summary>
				/// <param name="strValue">Check value</param>
				/// <returns>error code</returns>
				internal override long CheckString(string strValue){
						long lRtn = base.CheckString(strValue);
						if(lRtn != 0L){
								return lRtn;
						}
						// The empty value skips the character and path checks, so the setting can
						// be cleared.
						if(strValue != ""){
								//Check invalid character
								string[] invalid = {"*","?","\"","<",">","|"};
								foreach(string s in invalid){
										if(strValue.IndexOf(s) >= 0){
												return 0x80000103L;
										}
								}
								//Check invalid path
								try{
										// The FileInfo constructor throws on malformed paths, and
										// the catch turns that into the invalid-value code.
										FileInfo fileInfo = new FileInfo(strValue);
										// FullName resolves relative parts. For example,
										// "C:\a\..\b.txt" becomes "C:\b.txt", which no longer
										// matches, so only absolute, already-normalized paths
										// pass.
										if(strValue.Replace("/","\\") != fileInfo.FullName){//Because \ change to / in print ticket
												return 0x80000103L;
										}
								}catch{
										return 0x80000103L;
								}
						}
						return 0L;
				}
		}
		
		/// @brief String Page property for overriding conversion function between PT and Helper.
		internal class StringPageProperty : StringProperty{
				/// <summary>
				/// Get
				/// </summary>
				/// <returns>after value</returns>
				public override string Get(){
						return PageFormatUtil.ConvertPageFormatToUser(base.Get());
				}

				/// <summary>
				/// Set
				/// </summary>
				/// <param name="setValue">set value</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="checkTarget">check target</param>
				/// <returns>error code</returns>
				public override long Set(string setValue,long conflictManageFlag,bool bIgnore,CheckTarget checkTarget){
						// The value is converted before it is validated, so the limits apply to
						// the ticket form, not to what the user typed.
						setValue = PageFormatUtil.ConvertPageFormatToPT(setValue);
						return base.Set(setValue,conflictManageFlag,bIgnore,checkTarget);
				}

				/// <summary>
				/// Check
				/// </summary>
				/// <param name="checkValue">Check value</param>
				/// <param name="checkTarget">check target</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="conflictedFlag">conflicted flag</param>
				/// <returns>error code</returns>
				public override long Check(string checkValue,CheckTarget checkTarget,long conflictManageFlag,bool bIgnore,ref long conflictedFlag){
						string strValue = PageFormatUtil.ConvertPageFormatToPT(checkValue);
						return base.Check(strValue,checkTarget,conflictManageFlag,bIgnore,ref conflictedFlag);
				}
		}
		
}
