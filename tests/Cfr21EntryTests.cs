/*
 * Pins down Cfr21Entry through its constructors: how padded and blank arguments are trimmed, which
 * row and value columns each constructor form fills, in which order bad arguments are refused, and
 * how Fill copies the row into one column of a caller's table.
 */
using System;
using Brimerel.MethodEditor.Link.Data;
using Xunit;

namespace Brimerel.MethodEditor.Link.Tests
{
    public class Cfr21EntryTests
    {
        [Fact]
        public void EditedEntryGivesItsRowTableColumnAndText()
        {
            // The arguments are cause, item, new value, old value and row. Padding is trimmed, a
            // null old value becomes empty, and the absent old row prints NA.
            var entry = new Cfr21Entry(Cfr21Entry.CauseEdited, " Flow ", " 2 ", null, 3);
            var table = new string[6, 2];

            // Fill writes the six row fields down column 1 of the table and leaves column 0
            // untouched.
            entry.Fill(table, 1);

            Assert.Equal(new[] { "Edited", "NA", "3", "Flow", "", "2" }, entry.Row);
            Assert.Equal(entry.Row, new[] { table[0, 1], table[1, 1], table[2, 1], table[3, 1], table[4, 1], table[5, 1] });
            Assert.Null(table[0, 0]);
            Assert.Equal("Cfr21Entry{Cfr21;Edited;NA;3;Flow;;2}", entry.ToString());
        }

        [Fact]
        public void EachConstructorFormSetsTypeRowsAndValues()
        {
            // This form takes item, new row, old row, so 5 and 3 land as old row 3 and new row 5.
            var moved = new Cfr21Entry("Flow", 5, 3);
            Assert.Equal(new[] { "Moved", "3", "5", "Flow", "", "" }, moved.Row);

            var edited = new Cfr21Entry(" Edited ", "Flow", "2", "1");
            Assert.Equal(new[] { "Edited", "NA", "NA", "Flow", "1", "2" }, edited.Row);

            var added = new Cfr21Entry(Cfr21Entry.CauseAdded, "Flow", "2");
            Assert.Equal("2", added.NewValue);
            Assert.Equal("", added.OldValue);

            var bare = new Cfr21Entry(Cfr21Entry.CauseReset, "Flow");
            Assert.Equal(Cfr21Entry.Type.Modified, bare.EntryType);
            Assert.Equal("", bare.NewValue);
            Assert.Null(bare.NewRow);

            var missing = new Cfr21Entry(Cfr21Entry.Type.Missing, Cfr21Entry.CauseDeleted, "Pump", 4);
            Assert.Equal(Cfr21Entry.Type.Missing, missing.EntryType);
            Assert.Equal(4, missing.NewRow);
            Assert.Null(missing.OldRow);

            var warning = new Cfr21Entry(Cfr21Entry.Type.Warning, "Borderline", "Pressure");
            Assert.Equal(new[] { "Borderline", "NA", "NA", "Pressure", "", "" }, warning.Row);
        }

        /// <summary>
        /// Each case is blank in more than one argument, so the reported parameter shows the check
        /// order: type, then cause, then item, all before the row, which is 0 in every case.
        /// </summary>
        [Theory]
        [InlineData(Cfr21Entry.Type.None, " ", null, 0, "type")]
        [InlineData(Cfr21Entry.Type.Missing, " ", null, 0, "cause")]
        [InlineData(Cfr21Entry.Type.Invalid, null, "Flow", 0, "cause")]
        [InlineData(Cfr21Entry.Type.Invalid, "Added", " ", 0, "itemName")]
        public void BlankTypeCauseOrItemIsRefusedFirst(Cfr21Entry.Type type, string cause, string itemName, int row, string parameter)
        {
            var error = Assert.Throws<ArgumentNullException>(() => new Cfr21Entry(type, cause, itemName, row));
            Assert.Equal(parameter, error.ParamName);
        }

        /// <summary>
        /// (0, 0) reports newRow, so the new row is checked before the old one.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "newRow")]
        [InlineData(-1, 2, "newRow")]
        [InlineData(1, 0, "oldRow")]
        public void RowOfZeroOrLessIsOutOfRange(int newRow, int oldRow, string parameter)
        {
            var error = Assert.Throws<ArgumentOutOfRangeException>(() => new Cfr21Entry("Flow", newRow, oldRow));
            Assert.Equal(parameter, error.ParamName);
        }

        [Fact]
        public void ItemNameGuiFallsBackToItemNameWhenBlank()
        {
            var entry = new Cfr21Entry(Cfr21Entry.CauseEdited, "Flow");

            // The GUI name is trimmed, and a blank one falls back to ItemName.
            entry.ItemNameGui = " Pump flow ";
            Assert.Equal("Pump flow", entry.ItemNameGui);

            entry.ItemNameGui = "  ";
            Assert.Equal("Flow", entry.ItemNameGui);
        }
    }
}
