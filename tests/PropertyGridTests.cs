/*
 * Exercises the property-grid attributes one by one, then on a small private Settings class read
 * back by reflection. Each test builds an attribute directly and asserts how it parses its text
 * arguments. These cover separator lists for category order, decimal strings for ranges and steps,
 * format tokens, culture-dependent display texts and a selection's If/To/Rel condition. The
 * culture test restores the thread's culture in a finally block.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Brimerel.MethodEditor.Link.PropertyGrids;
using Xunit;

namespace Brimerel.MethodEditor.Link.Tests
{
    public class PropertyGridTests
    {
        [Fact]
        public void CategorySortOrdersTrimmedDistinctNames()
        {
            // Commas, semicolons and newlines all separate names. Each name is trimmed, empty
            // entries are skipped and the second Flow is dropped, leaving Flow, Pump and Oven.
            var sort = new CategorySortAttribute(" Flow,\nPump;; Flow ,Oven\n") { Collapsed = "Oven; ,Pump" };
            // Setting Collapsed again adds to PreferCollapsed instead of replacing it, and the
            // names need not be categories: Detector follows Oven and Pump.
            sort.Collapsed = "Detector";

            Assert.Equal(3, sort.Count);
            // Lookup by name is case-sensitive and gives -1 for an unknown name; lookup by
            // position gives null outside 0 to Count - 1.
            Assert.Equal(new[] { 0, 1, 2, -1 }, new[] { sort["Flow"], sort["Pump"], sort["Oven"], sort["flow"] });
            Assert.Equal(new[] { "Flow", "Pump", "Oven", null, null }, new[] { sort[0], sort[1], sort[2], sort[3], sort[-1] });
            Assert.Equal(new[] { "Oven", "Pump", "Detector" }, sort.PreferCollapsed);
        }

        [Fact]
        public void NumericCheckFormsDefaultTheIncrements()
        {
            // Without an increment, the step is 1 and the minimum increment is "1". A single
            // increment string also becomes the minimum increment.
            var plain = new NumericCheckAttribute("0", "10", 2);
            Assert.Equal(1m, plain.Increment);
            Assert.Equal("1", plain.MinimumIncrement);

            var stepped = new NumericCheckAttribute("0", "10", 3, "1e-3");
            Assert.Equal(0.001m, stepped.Increment);
            Assert.Equal("1e-3", stepped.MinimumIncrement);

            var full = new NumericCheckAttribute("0", "10", 1, "0.5", "0.1");
            Assert.Equal(0.5m, full.Increment);
            Assert.Equal("0.1", full.MinimumIncrement);
            Assert.Equal("F", full.Format);
            // Exponent notation such as 1e-3 is accepted in the step text, but a comma is not.
            Assert.Throws<FormatException>(() => new NumericCheckAttribute("0", "10", 1, "0,5"));
        }

        /// <summary>
        /// Tokens are case-sensitive: e is accepted but f is not, although the default is F. A
        /// refused value leaves Format at F.
        /// </summary>
        [Theory]
        [InlineData("C", true)]
        [InlineData("N", true)]
        [InlineData("e", true)]
        [InlineData("E+", true)]
        [InlineData("e+", true)]
        [InlineData("f", false)]
        [InlineData("G", false)]
        [InlineData(null, false)]
        public void NumericCheckFormatTakesOnlyListedTokens(string format, bool accepted)
        {
            var check = new NumericCheckAttribute("0", "10", 1);
            if (accepted)
            {
                check.Format = format;
                Assert.Equal(format, check.Format);
            }
            else
            {
                Assert.Throws<ArgumentException>(() => check.Format = format);
                Assert.Equal("F", check.Format);
            }
        }

        [Fact]
        public void NumericSelectionTextsFollowValueUnitAndCulture()
        {
            var saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The value string is read with a dot as the decimal separator even under German
                // culture. Text then formats it in the current culture with two decimals, so
                // 1234.5 gives 1.234,50.
                var text = new NumericSelectionAttribute("1234.5");
                Assert.Equal(1234.5m, text.Value);
                Assert.Equal("1.234,50", text.Text);
                text.Unit = "mL";
                // Unit and InvariantCulture act on SelectionText, giving 1,234.50 mL.
                text.InvariantCulture = true;
                Assert.Equal("1,234.50 mL", text.SelectionText);

                // A whole number gets no decimals, so 1500 in German is 1.500, followed by the
                // unit.
                var number = new NumericSelectionAttribute(1500L) { Unit = "bar" };
                Assert.Equal("1.500 bar", number.Text);

                // The second argument formats Text and the third formats SelectionText. With no
                // unit, {0} {1} gives just 7.
                var split = new NumericSelectionAttribute(7L, "{0} {1}", "<{0}>") { InvariantCulture = true };
                Assert.Equal(new[] { "7", "<7>" }, new[] { split.Text, split.SelectionText });

                // A blank value string gives a null Value, and the text reduces to none.
                var blank = new NumericSelectionAttribute(" ", "none {0}");
                Assert.Null(blank.Value);
                Assert.Equal("none", blank.Text);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        /// <summary>
        /// Only three combinations are valid: nothing, If alone, or If with both To and Rel. To or
        /// Rel without its partner, or without If, is invalid, even when To is empty.
        /// </summary>
        [Theory]
        [InlineData(null, null, null, false, false, false)]
        [InlineData("Enabled", null, null, true, false, false)]
        [InlineData("Enabled", "Limit", ShowIfComparison.BiggerThan, true, true, false)]
        [InlineData("Enabled", "Limit", null, true, false, true)]
        [InlineData("Enabled", null, ShowIfComparison.EqualTo, true, false, true)]
        [InlineData(null, "Limit", null, false, false, true)]
        [InlineData(null, null, ShowIfComparison.EqualTo, false, false, true)]
        [InlineData(null, "", null, false, false, true)]
        public void NumericSelectionConditionsAreChecked(string ifName, string to, ShowIfComparison? rel, bool conditional, bool relation, bool invalid)
        {
            var selection = new NumericSelectionAttribute(0L) { If = ifName, To = to };
            if (rel.HasValue)
            {
                selection.Rel = rel.Value;
                Assert.Equal(rel.Value, selection.Rel);
            }
            else
            {
                // Rel has no value until it is set, so reading it throws.
                Assert.Throws<InvalidOperationException>(() => selection.Rel);
            }

            Assert.Equal(new[] { conditional, relation, invalid },
                new[] { selection.PresentConditionalExpression, selection.PresentRelation, selection.InvalidConditionalExpression });
        }

        [Fact]
        public void DefaultValueForGivesTypedValues()
        {
            Assert.Equal(true, new DefaultValueForAttribute(typeof(Settings), true).Value);
            Assert.Equal((byte)2, new DefaultValueForAttribute(typeof(Settings), (byte)2).Value);
            Assert.Equal('x', new DefaultValueForAttribute(typeof(Settings), 'x').Value);
            Assert.Equal(2.5, new DefaultValueForAttribute(typeof(Settings), 2.5).Value);
            Assert.Equal(2.5f, new DefaultValueForAttribute(typeof(Settings), 2.5f).Value);
            Assert.Equal(3, new DefaultValueForAttribute(typeof(Settings), 3).Value);
            Assert.Equal(3L, new DefaultValueForAttribute(typeof(Settings), 3L).Value);
            Assert.Equal((short)3, new DefaultValueForAttribute(typeof(Settings), (short)3).Value);
            // The cast selects the overload that takes an object, since a decimal can't be an
            // attribute argument by its own type.
            Assert.Equal(3m, new DefaultValueForAttribute(typeof(Settings), (object)3m).Value);
            Assert.Equal("A", new DefaultValueForAttribute(typeof(Settings), "A").Value);

            // The value text is converted to the named type, while Type keeps the settings type
            // the default belongs to.
            var converted = new DefaultValueForAttribute(typeof(Settings), typeof(decimal), "1.25");
            Assert.Equal(1.25m, converted.Value);
            Assert.Equal(typeof(Settings), converted.Type);
        }

        [Theory]
        [InlineData("Pump.Flow", true)]
        [InlineData("  ", false)]
        [InlineData(null, false)]
        [InlineData(5, false)]
        public void DefaultValueForIsIndirectOnlyForText(object value, bool indirect)
        {
            // Indirect stays false unless the value is non-blank text.
            var attribute = new DefaultValueForAttribute(typeof(Settings), value) { Indirect = true };
            Assert.Equal(indirect, attribute.Indirect);
        }

        [Fact]
        public void GridMetadataIsReadBackByReflection()
        {
            var type = typeof(Settings);
            var enumeration = type.GetCustomAttribute<ChildEnumerationAttribute>();
            // StartingIndex is 1 when only the name is given.
            Assert.Equal(new object[] { "Channel", 1 }, new object[] { enumeration.Name, enumeration.StartingIndex });

            var single = type.GetProperty("Limit").GetCustomAttribute<ShowIfAttribute>();
            Assert.Equal("Enabled", single.IndirectPropertyName);
            Assert.Null(single.Comparison);
            var compared = type.GetProperty("Flow").GetCustomAttribute<ShowIfAttribute>();
            Assert.Equal(ShowIfComparison.SmallerThan, compared.Comparison);
            Assert.Equal("Limit", compared.IndirectPropertyNameRight);

            var lends = type.GetProperty("Flow").GetCustomAttributes<LendAttribute>();
            Assert.Collection(lends, lend =>
            {
                Assert.Equal(typeof(decimal), lend.Type);
                // Only Type and Hidden are set here; ParentWritable reads true by default, and the
                // other flags read false.
                Assert.True(lend.ParentWritable);
                Assert.True(lend.Hidden);
                Assert.False(lend.Writable || lend.ParentHidden || lend.ParentCollect);
            });

            Assert.Equal("FlowText", type.GetProperty("Flow").GetCustomAttribute<IndirectDescriptionAttribute>().PropertyName);
            Assert.Equal("Pumps at full speed", typeof(Mode).GetField("Fast").GetCustomAttribute<PropertyDescriptionAttribute>().PropertyDescription);
        }

        [ChildEnumeration("Channel")]
        private sealed class Settings
        {
            public bool Enabled { get; set; }

            [ShowIf("Enabled")]
            public decimal Limit { get; set; }

            [ShowIf("Flow", ShowIfComparison.SmallerThan, "Limit")]
            [Lend(typeof(decimal), Hidden = true)]
            [IndirectDescription("FlowText")]
            public decimal Flow { get; set; }
        }

        private enum Mode
        {
            [PropertyDescription("Pumps at full speed")]
            Fast
        }
    }
}
