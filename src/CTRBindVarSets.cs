/*
 * Owns the bind variables and the bind sets that supply values for them, where each set's
 * Values[i] belongs to BindVars[i]. NewBindSet issues IDs from the persisted LastSerial counter
 * and sizes the new set's values to the current variable count. DataClone and IsIdentical copy and
 * compare the persistent members one by one. The data type methods back BindSetValidation. The
 * display helpers turn set IDs and the run-time Usage map into text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Devart.Data.Oracle;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    public class CTRBindVarSets
    {
        // Persistent
        public int LastSerial { get; set; }
        public List<CTRBindVar> BindVars { get; set; }
        public BindingList<CTRBindSet> BindSets { get; set; }
        public String EngineScenariosNode { get; set; }

        // Run-Time
        public Dictionary</*SID*/int, Dictionary</*BVID*/int, String>> Usage { get; set; }

        public CTRBindVarSets() { }

        public CTRBindSet NewBindSet(CTRBindSet bindset=null)
        {
            if (bindset == null)
            { bindset = new CTRBindSet(); }
            // Incrementing before assigning makes IDs strictly increasing: with LastSerial at 4,
            // the new set gets ID 5 and a name formatted with 5.
            LastSerial++;
            bindset.ID = LastSerial;
            bindset.Name = String.Format(rcCustomTestRun.BindSetGrid_Set0, LastSerial);
            bindset.Flag = 1;
            bindset.Modified = false;
            // Init runs even on a passed-in set, so its EngineHash and Values are replaced by "-1"
            // and one null per current bind variable.
            bindset.Init(BindVars.Count);
            return bindset;
        }

        #region Persistent & Run-Time

        public CTRBindVarSets DataClone()
        {
            CTRBindVarSets work = new CTRBindVarSets();

            // BindSets
            work.BindSets = new BindingList<CTRBindSet>();
            foreach (CTRBindSet bs in BindSets)
            { work.BindSets.Add(bs.Clone()); }

            // BindVars
            work.BindVars = new List<CTRBindVar>();
            foreach (CTRBindVar bv in BindVars)
                work.BindVars.Add(bv.Clone()); // usage is for run-time not cach

            work.EngineScenariosNode = EngineScenariosNode;
            work.LastSerial = LastSerial;

            return work;
        }

        /// <summary>
        /// Both lists are compared position by position, so the same sets in a different order
        /// count as different; a null other gives false.
        /// </summary>
        public bool IsIdentical(CTRBindVarSets other)
        {
            if (other == null)
            { return false; }

            // BindSets
            if (other.BindSets.Count != BindSets.Count)
            { return false; }
            for (int i = 0; i < BindSets.Count; i++)
            {
                if (!other.BindSets[i].IsIdentical(BindSets[i]))
                    return false;
            }

            // BindVars
            if (other.BindVars.Count != BindVars.Count)
            { return false; }
            for (int i = 0; i < BindVars.Count; i++)
            {
                if (!other.BindVars[i].IsIdentical(BindVars[i]))
                    return false;
            }

            if (!String.Equals(other.EngineScenariosNode, EngineScenariosNode))
                return false;

            if (other.LastSerial != LastSerial)
                return false;

            return true;
        }

        /// <summary>
        /// True only when every bind variable has a non-empty DataType; an empty BindVars list
        /// yields true.
        /// </summary>
        internal bool HasDataType()
        {
            for (int i = 0; i < BindVars.Count; i++)
            {
                CTRBindVar bv = BindVars[i];
                if (!HasDataType(bv))
                    return false;
            }
            return true;
        }

        internal bool HasDataType(CTRBindVar bv)
        {
            return !String.IsNullOrEmpty(bv.DataType);
        }

        /// <summary>
        /// Walks the set's values by position against BindVars, so Values must not be longer than
        /// BindVars. Null or empty values always pass, and when specific is given only that
        /// variable's value is checked. NUMBER values must parse with double.TryParse under the
        /// current culture. Types starting with "Date" need both a known Oracle format and a value
        /// that parses with it, and every other type accepts any text.
        /// </summary>
        public bool IsValidDataType(CTRBindSet bs, CTRBindVar specific = null)
        {
            for (int i = 0; i < bs.Values.Count; i++)
            {
                CTRBindVar bv = BindVars[i];
                String val = bs.Values[i];
                if (!String.IsNullOrEmpty(val))
                {
                    if (specific == null || bv == specific)
                    {
                        if (bv.DataType == "NUMBER" && !double.TryParse(val, out double _))
                        { return false; }
                        else if (bv.DataType.StartsWith("Date"))
                        {
                            String format;
                            if (TDBAccessHelper.GetOracleDateTimeFormat(bv.DataType, out format))
                            {
                                OracleDate val_od;

                                if (!TDBAccessHelper.ParseOracleDate(val, format, out val_od))
                                { return false; }
                            }
                            else 
                            { return false; }
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Get BindSet obj by bsid value.
        /// </summary>
        /// <param name="bsid">BindSet ID.</param>
        /// <returns>CTRBindSet obj.</returns>
        public CTRBindSet GetBindSet(int bsid)
        {
            // Linear search by ID; returns null when no set has that ID.
            foreach (CTRBindSet bs in BindSets)
            {
                if (bs.ID == bsid)
                {
                    return bs;
                }
            }

            return null;
        }

        /// <summary>
        /// For set bsid, builds text such as X=5; Y='abc'; where X is NUMBER and Y another type. It
        /// lists, in BindVars order, only the variables whose ID appears in Usage[sid], and quotes
        /// values unless IsDataTypeNeedQuote says otherwise. An unknown set or a sid missing from
        /// Usage gives an empty string, and the trailing "; " is kept.
        /// </summary>
        public String GetBindValueDisplayString(int sid, int bsid)
        {
            StringBuilder sb = new StringBuilder();

            CTRBindSet bs = GetBindSet(bsid);

            Dictionary</*BVID*/int, String> dictBV_match_Value = null;
            if (bs != null &&
                Usage.TryGetValue(sid, out dictBV_match_Value))
            {
                for (int i = 0; i < BindVars.Count; i++)
                {
                    CTRBindVar bv = BindVars[i];

                    if (dictBV_match_Value.ContainsKey(bv.ID))
                    {
                        sb.Append(bv.Name);
                        sb.Append('=');

                        // Values is indexed by the variable's position i, not by its ID.
                        String val = bs.Values[i];
                        if (String.IsNullOrEmpty(val))
                        { sb.Append(rcCommon.NULL); }
                        else
                        {
                            bool quote = IsDataTypeNeedQuote(bv.DataType);
                            if (quote)
                            { sb.Append('\''); }

                            sb.Append(val);

                            if (quote)
                            { sb.Append('\''); }
                        }
                        sb.Append(';');
                        sb.Append(' ');
                    }
                }
            }

            return sb.ToString();
        }

        public String BindSetIDsToNameList(List<int> aBindSetList)
        {
            // Sorting a copy leaves the caller's list unchanged and puts the names in ascending ID
            // order: [7, 3] lists set 3's name first.
            List</*sorted*/int> setIDList = new List<int>(aBindSetList);
            setIDList.Sort();

            List<String> lBindSetNames = new List<String>();
            foreach (int setID in setIDList)
            {
                CTRBindSet bs = GetBindSet(setID);
                // IDs with no matching set are skipped.
                if (bs != null)
                { lBindSetNames.Add(bs.Name); }
            }

            return lBindSetNames.ConcatElement(", ");
        }

        /// <summary>
        /// NUMBER, types starting with "Date", and a null type are printed bare; every other type
        /// is quoted.
        /// </summary>
        private bool IsDataTypeNeedQuote(String p)
        {
            if (p == null)
            { return false; }
            if ((p == "NUMBER") || p.StartsWith("Date"))
            { return false; }
            return true;
        }
    }
}
