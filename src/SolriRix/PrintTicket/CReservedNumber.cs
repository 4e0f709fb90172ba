/*
 * Configures integer property ReservedNumber under DocumentReserved with the full Int32 range as
 * its limits, which is why System is imported, and default 0.
 */
using System;

namespace SolriRix.PrintTicket {
    class CReservedNumber : IntegerProperty {
        internal CReservedNumber() {
            m_beforeValue = 0;
            m_afterValue = 0;
            m_isNoElement = false;
            m_lowerLimit = Int32.MinValue;
            m_upperLimit = Int32.MaxValue;
            m_defaultValue = 0;
            m_featureName = "DocumentReserved";
            m_optionName = "ReservedNumber";
            m_scoredPropertyName = "ReservedNumber";
        }
    }
}
