/*
 * Compares a list of changed session parameters with the original list and records, for each
 * changed one, its name, its new value and, when found, its earlier value. Parameters are paired
 * through TSessionParameter.Equals, so by name only.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The class representing changes of a session parameter value
    /// </summary>
    public class TSessionParameterChanges
    {
        #region Data members
        private String FName;
        private String FValueOriginal;
        private String FValueChanged;
        #endregion

        #region Public properties
        public String Name
        {
            get { return FName; }
            set { FName = value; }
        }

        public String ValueOriginal
        {
            get { return FValueOriginal; }
            set { FValueOriginal = value; }
        }

        public String ValueChanged
        {
            get { return FValueChanged; }
            set { FValueChanged = value; }
        }
        #endregion
    }

    /// <summary>
    /// This class represents a list of TSessionParameterChanges
    /// </summary>
    public class TSessionParameterChangesList : List<TSessionParameterChanges>
    {
        /// <summary>
        /// The result keeps the order and length of aChangesList; entries with no same-named
        /// original leave ValueOriginal null.
        /// </summary>
        public static TSessionParameterChangesList ToChangesList(List<TSessionParameter> aOriginalList, List<TSessionParameter> aChangesList)
        {
            TSessionParameterChangesList result = new TSessionParameterChangesList();

            foreach (TSessionParameter con in aChangesList)
            {
                TSessionParameterChanges x = new TSessionParameterChanges();
                x.Name = con.Name;
                x.ValueChanged = con.Value;

                // IndexOf uses Equals, so the first original with the same name is taken; for
                // example a change of sort_area_size to 2M against an original 1M gives original
                // 1M, changed 2M.
                int index = aOriginalList.IndexOf(con);
                if (index >= 0)
                    x.ValueOriginal = aOriginalList[index].Value;

                result.Add(x);
            }

            return result;
        }
    }
}
