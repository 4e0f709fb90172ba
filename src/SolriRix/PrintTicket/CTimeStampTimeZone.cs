/*
 * Configures integer property TimeZone under DocumentTimeStamp with limits 0 to 23 and a default
 * of 22, near the top of the range.
 */
using System;

namespace SolriRix.PrintTicket {
    class CTimeStampTimeZone : IntegerProperty {
        internal CTimeStampTimeZone() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = 0;
            m_upperLimit = 23;
            m_defaultValue = 22;
            m_featureName = "DocumentTimeStamp";
            m_optionName = "TimeZone";
            m_scoredPropertyName = "TimeZone";
        }
    }
}
