/*
 * Describes one bind variable by ID, name and data type, with a reference count whose positive
 * value marks the variable as in use.
 */
using System;

namespace Quest.Tuning.Oracle.Common
{
    public class CTRBindVar
    {
        public int ID { get; set; }
        public String Name { get; set; }
        public String DataType { get; set; }
        public int RefCount { get; set; }
        public bool IsNew { get; set; }

        /// <summary>
        /// SetValuesEquality consults this to decide which value positions take part in duplicate
        /// detection.
        /// </summary>
        public bool InUse()
        {
            return RefCount > 0;
        }

        #region Persistent & Run-Time

        internal CTRBindVar Clone()
        {
            return new CTRBindVar()
            {
                DataType = DataType,
                ID = ID,
                Name = Name,
                RefCount = RefCount,
                IsNew = IsNew
            };
        }

        /// <summary>
        /// Compares DataType, ID, Name and RefCount; IsNew is copied by Clone but not compared
        /// here.
        /// </summary>
        internal bool IsIdentical(CTRBindVar other)
        {
            if (!String.Equals(other.DataType, DataType))
                return false;

            if (!Object.Equals(other.ID, ID))
                return false;

            if (!String.Equals(other.Name, Name))
                return false;

            if (other.RefCount != RefCount)
                return false;

            return true;
        }

        #endregion
    }
}
