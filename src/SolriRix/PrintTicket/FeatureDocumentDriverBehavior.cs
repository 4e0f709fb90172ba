/*
 * Manages the driver behavior feature: two integer settings, silent mode and event logging, and
 * one text setting, the language path, each held in its own property object. Requests are sent on
 * by SettingIdentifier and by value type, so asking for a setting through the wrong overload
 * returns 0x80000000L even when this feature manages the identifier. After Initialize or a
 * successful Set, the shared conflictManageFlag is refreshed so its SilentModeOn bit matches the
 * current silent mode value; Check only reports and never changes that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolriRix.PrintTicket
{
	class FeatureDocumentDriverBehavior : FeatureProperty
	{
		// 이 Feature에서 관리하는 모든 항목을  담고 있는 리스트
		private HashSet<SettingIdentifier> ManageSettingList;

		// 항목 리스트
		private IntegerProperty SilentMode;
		private IntegerProperty EventLog;
		private StringProperty LanguagePath;

		// NotRecommended 이슈 발생시 무시할 것인가? 
		private bool m_bIgonoreNotRecommendConflict;

		public FeatureDocumentDriverBehavior()
		{
			ManageSettingList = new HashSet<SettingIdentifier>();

			SilentMode = new CSilentMode();
			EventLog = new CEventLog();
			LanguagePath = new CLanguagePath();

			// 이 Feature에서 계산해 주는 항목들
			ManageSettingList.Add(SettingIdentifier.SilentMode);
			ManageSettingList.Add(SettingIdentifier.EventLog);
			ManageSettingList.Add(SettingIdentifier.LanguagePath);
		}

		public override long Initialize(XElement PrintTicket, XElement PrintCapabilities, bool bDefault, bool bIgnore, ref long conflictManageFlag)
		{
			// Recorded even if the initialization below fails, because it is set before the try.
			m_bIgonoreNotRecommendConflict = bIgnore;

			long result = 0x80000000L;

			try
			{
				// Initialized in the order silent mode, event log, language path; a throw stops
				// the sequence and returns the current result, leaving conflictManageFlag
				// untouched.
				PropertyUtil.GetThrow(SilentMode.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
				PropertyUtil.GetThrow(EventLog.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
				PropertyUtil.GetThrow(LanguagePath.Initialize(PrintTicket, PrintCapabilities, bDefault), ref result);
			}
			catch
			{
				return result;
			}

			// 속성 값 초기화 후, conflictManageFlag 갱신
			foreach (SettingIdentifier identifier in ManageSettingList)
			{
				// Only the SilentMode pass changes the flag; the other two identifiers pass
				// through with no effect.
				UpdateConflictManageFlag(identifier, ref conflictManageFlag);
			}

			return 0;
		}

		public override bool IsManageThisSetting(SettingIdentifier identifier)
		{
			if (ManageSettingList.Contains(identifier))
				return true;
			else
				return false;
		}
		/// <summary>
		/// Covers only the two integer settings; LanguagePath is read through the string overload.
		/// </summary>
		public override long Get(SettingIdentifier identifier, ref		Int32 iValue)
		{
			switch (identifier)
			{
				case SettingIdentifier.SilentMode:
					{
						iValue = SilentMode.Get();
						return 0;
					}
				case SettingIdentifier.EventLog:
					{
						iValue = EventLog.Get();
						return 0;
					}
			}
			return 0x80000000L;
		}

		public override long Get(SettingIdentifier identifier, ref		String strValue)
		{
			switch (identifier)
			{
				case SettingIdentifier.LanguagePath:
					{
						strValue = LanguagePath.Get();
						return 0;
					}
			}
			return 0x80000000L;
		}

		public override long Set(SettingIdentifier identifier, Int32 iValue, ref long conflictManageFlag, CheckTarget checkTarget)
		{
			long result = 0x80000000L;

			switch (identifier)
			{
				case SettingIdentifier.SilentMode:
					{
						// Returns the property's code unchanged; the flag is refreshed only when
						// that code is 0, so a rejected value leaves the SilentModeOn bit as it
						// was.
						result = SilentMode.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
						break;
					}
				case SettingIdentifier.EventLog:
					{
						result = EventLog.Set(iValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
						break;
					}
				default:
					return 0x80000000L;
			}

			if (result == 0)
				UpdateConflictManageFlag(identifier, ref conflictManageFlag);

			return result;
		}
		public override long Set(SettingIdentifier identifier, String strValue, ref long conflictManageFlag, CheckTarget checkTarget)
		{
			long result = 0x80000000L;

			switch (identifier)
			{
				case SettingIdentifier.LanguagePath:
					{
						// A successful LanguagePath change still calls the flag update, which
						// ignores this identifier.
						result = LanguagePath.Set(strValue, conflictManageFlag, m_bIgonoreNotRecommendConflict, checkTarget);
						break;
					}
				default:
					return 0x80000000L;
			}

			if (result == 0)
				UpdateConflictManageFlag(identifier, ref conflictManageFlag);

			return result;
		}

		public override long Check(SettingIdentifier identifier, Int32 iValue, CheckTarget checkTarget, long conflictManageFlag, ref		long conflictedFlag)
		{
			long result = 0x80000000L;

			switch (identifier)
			{
				case SettingIdentifier.SilentMode:
					{
						result = SilentMode.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
						break;
					}
				case SettingIdentifier.EventLog:
					{
						result = EventLog.Check(iValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
						break;
					}
				default:
					return 0x80000000L;
			}

			return result;
		}
		public override long Check(SettingIdentifier identifier, String strValue, CheckTarget checkTarget, long conflictManageFlag, ref		long conflictedFlag)
		{
			long result = 0x80000000L;

			switch (identifier)
			{
				case SettingIdentifier.LanguagePath:
					{
						result = LanguagePath.Check(strValue, checkTarget, conflictManageFlag, m_bIgonoreNotRecommendConflict, ref conflictedFlag);
						break;
					}
				default:
					return 0x80000000L;
			}

			return result;
		}

		public override long Update(ref XElement PrintTicket)
		{
			long result = 0x80000000L;

			try
			{
				// Writes all three properties back into the same ticket; stopping at the first
				// throw means the later properties are not written.
				PropertyUtil.GetThrow(SilentMode.Update(ref PrintTicket), ref result);
				PropertyUtil.GetThrow(EventLog.Update(ref PrintTicket), ref result);
				PropertyUtil.GetThrow(LanguagePath.Update(ref PrintTicket), ref result);
			}
			catch
			{
				return result;
			}

			return 0;
		}

		public override void SetIgonoreNotRecommendConflict(bool isIgnore)
		{
			m_bIgonoreNotRecommendConflict = isIgnore;
		}

		/// <summary>
		/// Returns each property's default; the current values are not consulted.
		/// </summary>
		public override long	GetDefault(SettingIdentifier identifier, ref Int32 iValue)
		{
			switch (identifier)
			{
				case SettingIdentifier.SilentMode:
					{
						iValue = SilentMode.GetDefault();
						return 0;
					}
				case SettingIdentifier.EventLog:
					{
						iValue = EventLog.GetDefault();
						return 0;
					}
			}
			return 0x80000000L;
		}

		public override long GetDefault(SettingIdentifier identifier, ref		String strValue)
		{
			switch (identifier)
			{
				case SettingIdentifier.LanguagePath:
					{
						strValue = LanguagePath.GetDefault();
						return 0;
					}
			}
			return 0x80000000L;
		}

		/// <summary>
		/// ConflictMaingFlag update function
		/// 각 식별자로 부터 conflictManageFlag의 정보를 update 한다.
		/// </summary>
		private void UpdateConflictManageFlag(SettingIdentifier identifier, ref long conflictManageFlag)
		{
			// Clearing first matters: when silent mode changes from On to any other value, the bit
			// is removed rather than left set from before. For example, if the flag has
			// SilentModeOn and Set makes the value differ from On, the bit is cleared and not set
			// again.
			if (identifier == SettingIdentifier.SilentMode)
			{
				// Clear the bit about silent mode
				conflictManageFlag &= (~ConflictManageFlag.SilentModeOn);

				// Reads the value already stored, so this must run after the property's Initialize
				// or Set.
				Int32 value = SilentMode.Get();
				if (value == (int)SilentModeValue.On)
					conflictManageFlag |= ConflictManageFlag.SilentModeOn;
			}
		}
	}
}
