using System.Xml.Linq;

///	@brief Define base setting item classes,which are used in printticket.

namespace SolriRix.PrintTicket
{
		/// @brief base setting item class for Int.
		internal class IntegerProperty{
				internal int m_beforeValue;
				internal int m_afterValue;
				internal bool m_isNoElement;
				internal int m_lowerLimit;
				internal int m_upperLimit;
				internal int m_defaultValue;
				internal string m_featureName;
				internal string m_optionName;
				internal string m_scoredPropertyName;

				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket </param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities </param>
				/// <param name="bDefault">bDefault</param>
				/// <returns>error code</returns>
				internal virtual long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefault){
						// Reads the stored value into both before and after, so a fresh property
						// counts as unchanged until Set is called.
						long lRtn = 0L;
						string strValue = "";
						lRtn = PropertyUtil.GetPrintTicketValue(
										PrintTicket,m_featureName,m_optionName,m_scoredPropertyName, ref strValue);
						if(lRtn == 0L){
								// int.Parse is not guarded here, so a non-numeric value in the
								// ticket throws out of Initialize instead of returning an error
								// code.
								int value = int.Parse(strValue);
								m_beforeValue = value;
								m_afterValue = m_beforeValue;
						}else if(lRtn == 0x80000203L){//Print Ticket has not the node.
								if(bDefault){
										lRtn = 0L;
										m_beforeValue = m_defaultValue;
										m_afterValue = m_beforeValue;
										// Marks the value as defaulted, so Update writes it even
										// when the user never changes it.
										m_isNoElement = true;
								}
						}
						return lRtn;
				}
				
				/// <summary>
				/// Get
				/// </summary>
				/// <returns>after value</returns>
				public virtual int Get(){
						return m_afterValue;
				}

				/// <summary>
				/// Set
				/// </summary>
				/// <param name="setValue">set value</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="checkTarget">check target</param>
				/// <returns>error code</returns>
				public virtual long Set(int setValue,long conflictManageFlag,bool bIgnore,CheckTarget checkTarget){
						long lRtn = 0L;
						// The conflicted bits that Check reports are dropped here; callers that
						// need them should call Check directly.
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
				/// <param name="conflictedFlag">conflicted flag</param>
				/// <returns>error code</returns>
				public virtual long Check(int checkValue,CheckTarget checkTarget,long conflictManageFlag,bool bIgnore,ref long conflictedFlag){
						long lRtn = 0L;
						switch(checkTarget){
								case CheckTarget.All:
										lRtn = CheckInt(checkValue);
										if(lRtn != 0L){
												return lRtn;
										}
										lRtn = CheckConflict(checkValue,conflictManageFlag,bIgnore,ref conflictedFlag);
										break;
								case CheckTarget.Base:
										lRtn = CheckInt(checkValue);
										break;
								case CheckTarget.Conflict:
										lRtn = CheckConflict(checkValue,conflictManageFlag,bIgnore,ref conflictedFlag);
										break;
								// Any other CheckTarget value returns the generic error code and
								// checks nothing.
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
				public virtual int GetDefault(){
						return m_defaultValue;
				}

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public virtual long Update(ref XElement PrintTicket){
						// Skips the write when nothing changed, unless the value came from the
						// default and so has no node in the ticket yet.
						if(m_afterValue == m_beforeValue && !m_isNoElement){
								return 0L;
						}
						long lRtn = 0L;
						string strValue = m_afterValue.ToString();
						lRtn = PropertyUtil.SetPrintTicketValue(ref PrintTicket,
										m_featureName,m_optionName,m_scoredPropertyName, strValue, false);
						// The before value moves forward only after a successful write, so a
						// failed write is retried on the next Update.
						if(lRtn == 0L){
								m_beforeValue = m_afterValue;
						}
						return lRtn;
				}

				/// <summary>
				/// Check upper limit and lower limit 
				/// </summary>
				/// <param name="num">Check value</param>
				/// <returns>error code</returns>
				internal virtual long CheckInt(int num){
						if(num > m_upperLimit){
								return 0x80000101L;
						}
						if(num < m_lowerLimit){
								return 0x80000102L;
						}
						return 0L;
				}

				/// <summary>
				/// Get check conflict flag
				/// </summary>
				/// <param name="num">check value</param>
				/// <param name="bIgnore">does ignore recommend conflict</param>
				/// <param name="checkFlag">check flag</param>
				/// <param name="bitFlag">bit flag</param>
				/// <returns>error code</returns>
				internal virtual long GetCheckConflictFlag(int num,bool bIgnore,out long checkFlag,out long bitFlag){
						checkFlag = 0;
						bitFlag = 0;
						return 0L;
				}

				/// <summary>
				/// Check the value is conflicted
				/// </summary>
				/// <param name="num">check value</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="bIgnore">does ignore recommend conflict</param>
				/// <param name="conflictedFlag">conflicted flag</param>
				/// <returns>error code</returns>
				internal virtual long CheckConflict(int num,long conflictManageFlag,bool bIgnore,ref long conflictedFlag){
						try{
								long checkFlag,bitFlag;
								long lRtn = GetCheckConflictFlag(num,bIgnore,out checkFlag,out bitFlag);
								if(lRtn != 0L){
										return lRtn;
								}
								// Only the bits that are set in both the managed flag and this
								// value's check flag count as a conflict. For example, 0b0110 &
								// 0b0011 gives 0b0010.
								long ret = conflictManageFlag & checkFlag;
								if(ret > 0){
										// The reported flag joins the matched bits with the
										// property's own bitFlag. The returned error comes from
										// the matched bits alone.
										conflictedFlag = ret | bitFlag;
										return TORNERIAConflict.GetBitFlagError(ret);
								}
						}catch{
								return 0x80000000L;
						}
						return 0L;
				}
		}

		/// @brief Manage abstract class for setting item.
		internal abstract class FeatureProperty{
				/// <summary>
				/// Initialize
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <param name="PrintCapabilities">Abbreviation Printer Capabilities</param>
				/// <param name="bDefault">bDefault</param>
				/// <param name="bIgnore">does ignore recommend conflict</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <returns>error code</returns>
				public abstract long Initialize(XElement PrintTicket,XElement PrintCapabilities,bool bDefault,bool bIgnore,ref long conflictManageFlag);
				/// <summary>
				/// IsManageThisSetting
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <returns>whether this class manages the setting</returns>
				public abstract bool IsManageThisSetting(SettingIdentifier identifier);
				/// <summary>
				/// Get
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="iValue">integer value</param>
				/// <returns>error code</returns>
				public abstract long Get(SettingIdentifier identifier,ref int iValue);
				/// <summary>
				/// Get
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="strValue">string value</param>
				/// <returns>error code</returns>
				public abstract long Get(SettingIdentifier identifier,ref string strValue);
				/// <summary>
				/// Set
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="iValue">integer value</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="checkTarget">check target</param>
				/// <returns>error code</returns>
				public abstract long Set(SettingIdentifier identifier,int iValue,ref long conflictManageFlag,CheckTarget checkTarget);
				/// <summary>
				/// Set
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="strValue">string value</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="checkTarget">check target</param>
				/// <returns>error code</returns>
				public abstract long Set(SettingIdentifier identifier,string strValue,ref long conflictManageFlag,CheckTarget checkTarget);
				/// <summary>
				/// Check
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="iValue">integer value</param>
				/// <param name="checkTarget">check target</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="conflictedFlag">conflicted flag</param>
				/// <returns>error code</returns>
				public abstract long Check(SettingIdentifier identifier,int iValue,CheckTarget checkTarget,long conflictManageFlag,ref long conflictedFlag);
				/// <summary>
				/// Check
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="strValue">string value</param>
				/// <param name="checkTarget">check target</param>
				/// <param name="conflictManageFlag">conflict manage flag</param>
				/// <param name="conflictedFlag">conflicted flag</param>
				/// <returns>error code</returns>
				public abstract long Check(SettingIdentifier identifier,string strValue,CheckTarget checkTarget,long conflictManageFlag,ref long conflictedFlag);
				/// <summary>
				/// Update
				/// </summary>
				/// <param name="PrintTicket">Abbreviation Base Print Ticket</param>
				/// <returns>error code</returns>
				public abstract long Update(ref XElement PrintTicket);
				/// <summary>
				/// SetIgonoreNotRecommendConflict
				/// </summary>
				/// <param name="bIgnore">bIgnore</param>
				public abstract void SetIgonoreNotRecommendConflict(bool bIgnore);
				/// <summary>
				/// GetDefault
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="iValue">integer value</param>
				/// <returns>error code</returns>
				public abstract long GetDefault(SettingIdentifier identifier,ref int iValue);
				/// <summary>
				/// GetDefault
				/// </summary>
				/// <param name="identifier">setting identifier</param>
				/// <param name="strValue">string value</param>
				/// <returns>error code</returns>
				public abstract long GetDefault(SettingIdentifier identifier,ref string strValue);
	 }
}
