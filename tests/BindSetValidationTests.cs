/*
 * Checks BindSetValidation directly on sets built without a grid. Sets makes one variable per
 * given data type, named :B1, :B2 and so on. Add fills a new set's values in order and appends it.
 * Each test then runs ValidateAll and reads GetInvalidReason for each set, covering every reason,
 * the rule that only the later sets of a duplicate group are flagged, and Remove freeing a name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    public class BindSetValidationTests
    {
        static CTRBindVarSets Sets(params string[] dataTypes)
        {
            CTRBindVarSets sets = new CTRBindVarSets();
            sets.BindVars = new List<CTRBindVar>();
            sets.BindSets = new BindingList<CTRBindSet>();
            for (int i = 0; i < dataTypes.Length; i++)
                sets.BindVars.Add(new CTRBindVar { ID = i + 1, Name = ":B" + (i + 1), DataType = dataTypes[i], RefCount = 1 });
            return sets;
        }

        static CTRBindSet Add(CTRBindVarSets sets, params string[] values)
        {
            CTRBindSet set = sets.NewBindSet();
            for (int i = 0; i < values.Length; i++)
                set.Values[i] = values[i];
            sets.BindSets.Add(set);
            return set;
        }

        [Fact]
        public void EachKindOfBadSetIsFlaggedAndTheFirstOfADuplicateGroupIsNot()
        {
            CTRBindVarSets sets = Sets("NUMBER", "Date(DD-MON-YYYY)");
            CTRBindSet first = Add(sets, "10", "01-JAN-2026");
            CTRBindSet sameValues = Add(sets, "10", "01-JAN-2026");
            CTRBindSet sameName = Add(sets, "20", "02-JAN-2026");
            // sameName copies first's name. Only sameName is flagged while first stays None, even
            // though sameValues also repeats first's values.
            sameName.Name = first.Name;
            CTRBindSet nameless = Add(sets, "30", "03-JAN-2026");
            nameless.Name = "  ";
            CTRBindSet badNumber = Add(sets, "ten", "04-JAN-2026");
            // 31-FEB-2026 is well formed but is no real date, and it still counts as a wrong data
            // type.
            CTRBindSet badDate = Add(sets, "40", "31-FEB-2026");
            // A null value is not an error.
            CTRBindSet good = Add(sets, "50", null);
            BindSetValidation validation = new BindSetValidation(sets);

            validation.ValidateAll();

            Assert.Equal(BindSetInvalidReason.None, validation.GetInvalidReason(first));
            Assert.Equal(BindSetInvalidReason.DuplicateValues, validation.GetInvalidReason(sameValues));
            Assert.Equal(BindSetInvalidReason.DuplicateName, validation.GetInvalidReason(sameName));
            Assert.Equal(BindSetInvalidReason.Nameless, validation.GetInvalidReason(nameless));
            Assert.Equal(BindSetInvalidReason.IncorrectDataType, validation.GetInvalidReason(badNumber));
            Assert.Equal(BindSetInvalidReason.IncorrectDataType, validation.GetInvalidReason(badDate));
            Assert.Equal(BindSetInvalidReason.None, validation.GetInvalidReason(good));
            Assert.False(validation.IsValid());
            Assert.True(validation.IsDuplicateName(first.Name));

            // Deleted sets free their name for another set.
            validation.Remove(first);
            validation.Remove(sameName);
            Assert.False(validation.IsDuplicateName(first.Name));
        }

        [Fact]
        public void ValuesOfUnusedVariablesDoNotMakeSetsDuplicates()
        {
            CTRBindVarSets sets = Sets("VARCHAR2", "VARCHAR2");
            // RefCount 0 takes :B2 out of the comparison: second equals the first set on "a" and
            // is a duplicate, while third differs on "b".
            sets.BindVars[1].RefCount = 0;
            Add(sets, "a", "x");
            CTRBindSet second = Add(sets, "a", "y");
            CTRBindSet third = Add(sets, "b", "y");
            BindSetValidation validation = new BindSetValidation(sets);

            validation.ValidateAll();

            Assert.Equal(BindSetInvalidReason.DuplicateValues, validation.GetInvalidReason(second));
            Assert.Equal(BindSetInvalidReason.None, validation.GetInvalidReason(third));
        }

        [Fact]
        public void AVariableWithoutDataTypeMakesEverySetInvalid()
        {
            // The empty data type of :B2 makes the set NoDataType even though both of its values
            // are fine.
            CTRBindVarSets sets = Sets("NUMBER", "");
            CTRBindSet set = Add(sets, "1", "a");
            BindSetValidation validation = new BindSetValidation(sets);

            validation.ValidateAll();

            Assert.Equal(BindSetInvalidReason.NoDataType, validation.GetInvalidReason(set));
            Assert.False(validation.IsValid());
        }
    }
}
