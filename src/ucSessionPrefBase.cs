/*
 * Preference page base control that adds a settable IsSessionBased flag.
 */
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    public class ucSessionPrefBase : ucPrefBase
    {
        public bool IsSessionBased { get; set; }

        public ucSessionPrefBase()
        {
        }
    }
}
