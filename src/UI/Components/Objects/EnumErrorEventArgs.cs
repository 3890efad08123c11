/*
 * Event data carrying one error string, set through the internal constructor by code in the same
 * assembly and read-only afterwards.
 */
using System;

namespace Quest.MaintenancePlan.UI.Components.Objects
{
    public class EnumErrorEventArgs : EventArgs
    {
        private string m_error;

        internal EnumErrorEventArgs(string error)
        {
            m_error = error;
        }

        /// <summary>
        /// Код ошибки с кратким описанием
        /// </summary>
        public string Error
        {
            get { return m_error; }
        }
    }
}
