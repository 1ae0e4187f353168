/*
 * Checks the bind sets of one CTRBindVarSets for missing or malformed data types, duplicate value
 * rows, and duplicate or empty names. Two CollisionChecker instances group the sets, one by name
 * and one by values. Validate registers a set, Remove withdraws it, and ValidateAll rebuilds both
 * groupings from scratch. GetInvalidReason and IsValid read these groups, so their duplicate
 * answers cover only the sets passed to Validate since the last Reset.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    public class BindSetValidation
    {
        private CTRBindVarSets FBVS;
        private CollisionChecker<CTRBindSet> NamesChecker;
        private CollisionChecker<CTRBindSet> ValuesChecker;

        public BindSetValidation(CTRBindVarSets arg)
        {
            FBVS = arg;
            Reset();
        }

        public void ValidateAll()
        {
            Reset();
            foreach (CTRBindSet bs in FBVS.BindSets)
            {
                Validate(bs);
            }
        }

        public void Reset()
        {
            NamesChecker = new CollisionChecker<CTRBindSet>(SetNameEquality.Instance, BindSetComparer.Instance);
            // The values checker keeps the BindVars list itself, so each variable's RefCount at
            // comparison time decides which positions count.
            ValuesChecker = new CollisionChecker<CTRBindSet>(new SetValuesEquality(FBVS.BindVars), BindSetComparer.Instance);
        }

        public void Validate(CTRBindSet bs)
        {
            NamesChecker.Store(bs, bs.Name);
            // A copy of Values is stored as the key, so later edits to the set's own list cannot
            // alter a key already hashed into the checker.
            ValuesChecker.Store(bs, new List<String>(bs.Values));
        }

        public void Remove(CTRBindSet bs)
        {
            NamesChecker.Remove(bs);
            ValuesChecker.Remove(bs);
        }

        public bool IsDuplicateName(String strName)
        {
            return NamesChecker.GetConflictsName(strName);
        }

        public BindSetInvalidReason GetInvalidReason(CTRBindSet bs)
        {
            // The first failing check wins, so a set with both duplicate values and a duplicate
            // name reports DuplicateValues. Data type presence is tested before values are parsed
            // against those types.
            if (!FBVS.HasDataType())
            { return BindSetInvalidReason.NoDataType; }

            if (!FBVS.IsValidDataType(bs))
            { return BindSetInvalidReason.IncorrectDataType; }

            if (ValuesChecker.IsCollider(bs))
            { return BindSetInvalidReason.DuplicateValues; }

            if (NamesChecker.IsCollider(bs))
            { return BindSetInvalidReason.DuplicateName; }

            if (String.IsNullOrWhiteSpace(bs.Name))
            { return BindSetInvalidReason.Nameless; }

             return BindSetInvalidReason.None;
        }

        internal SortedSet<CTRBindSet> GetValuesConflicts(CTRBindSet bs)
        {
            return ValuesChecker.GetConflicts(bs);
        }

        internal bool IsValidDataType(CTRBindSet bs, CTRBindVar bv)
        {
            return FBVS.IsValidDataType(bs, bv);
        }

        internal bool HasDataType(CTRBindVar bv)
        {
            return FBVS.HasDataType(bv);
        }

        public bool IsValid()
        {
            foreach (CTRBindVar bv in FBVS.BindVars)
            {
                // A whitespace-only DataType fails here, although HasDataType rejects only null or
                // empty.
                if (String.IsNullOrWhiteSpace(bv.DataType))
                {
                    return false;
                }
            }

            foreach (CTRBindSet bs in FBVS.BindSets)
            {
                if (GetInvalidReason(bs) == BindSetInvalidReason.None)
                {
                    continue;
                }
                return false;
            }

            return true;
        }
    }
}
