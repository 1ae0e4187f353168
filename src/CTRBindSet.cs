/*
 * Holds one bind set: an ID, a name, a flag, an engine hash, and a list of value strings whose
 * positions match BindVars in CTRBindVarSets. It also carries run-time selection and modification
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quest.Tuning.Oracle.Common
{
    public class CTRBindSet
    {
        // Persistent
        public int ID { get; set; }
        public String Name { get; set; }
        public int Flag { get; set; }
        public String EngineHash { get; set; }
        public List<String> Values;

        // Run-Time
        public bool Selected { get; set; }
        public bool Modified { get; set; }

        public CTRBindSet() { }

        /// <summary>
        /// Resets EngineHash to "-1" and fills Values with numBindVars null entries, one slot per
        /// bind variable, discarding any earlier values.
        /// </summary>
        public void Init(int numBindVars)
        {
            EngineHash = (-1).ToString();
            Values = new List<String>(numBindVars);
            for (int i = 0; i < numBindVars; i++)
            { Values.Add(null); }
        }

        #region Persistent & Run-Time

        internal CTRBindSet Clone()
        {
            CTRBindSet work = new CTRBindSet();

            work.EngineHash = EngineHash;
            work.ID = ID;
            work.Name = Name;
            work.Flag = Flag;

            // Values
            work.Values = new List<String>();
            foreach (String val in Values)
            { work.Values.Add(val); }

            return work;
        }

        /// <summary>
        /// Compares EngineHash, ID, Name and Values element by element, in order; Flag, Selected
        /// and Modified are not compared.
        /// </summary>
        internal bool IsIdentical(CTRBindSet other)
        {
            if (!String.Equals(other.EngineHash, EngineHash))
                return false;

            if (!Object.Equals(other.ID, ID))
                return false;

            if (!String.Equals(other.Name, Name))
                return false;

            if (!other.Values.SequenceEqual(Values))
                return false;

            return true;
        }

        #endregion
    }
}
