using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Misc common constants
    /// </summary>
    class Constants
    {
        /// <summary>
        /// Holds no state; the constructor is empty and does nothing.
        /// </summary>
        public Constants()
        {
        }
    }
}
