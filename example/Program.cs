/*
 * Prints a plug-in settings class the way a property grid would lay it out, then shows the audit
 * trail the plug-in reports. Main reads PumpSettings only through reflection. The class-level
 * CategorySort attribute fixes the order and collapsed state of the categories. Each property's
 * attributes give its range, default, selectable values and visibility rule. The second half
 * attaches one handler to a private event and then raises three audit entries through it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Brimerel.MethodEditor.Link.Data;
using Brimerel.MethodEditor.Link.PropertyGrids;

namespace Example
{
    /// <summary>
    /// A plug-in's settings, decorated for the editor's property grid.
    /// </summary>
    [CategorySort("Pump, Detector", Collapsed = "Detector")]
    public class PumpSettings
    {
        [Category("Detector"), DefaultValueFor(typeof(PumpSettings), 254.0)]
        [NumericCheck("190", "800", 1, "0.5", Units = "nm")]
        public double Wavelength { get; set; }

        /// <summary>
        /// A decimal can't be an attribute argument, so this form converts the text "1.5" to the
        /// named type; Main prints the result's type as Decimal.
        /// </summary>
        [Category("Pump"), DefaultValueFor(typeof(PumpSettings), typeof(decimal), "1.5")]
        [NumericCheck("0", "10", 3, "1e-3", Units = "mL/min")]
        [NumericSelection("0", "Off", "{0:F1} {1} (off)", Unit = "mL/min", InvariantCulture = true)]
        public decimal Flow { get; set; }

        [Category("Pump"), NumericCheck("0", "1", 2, "0.01", Units = "mL/min")]
        public decimal MinimumFlow { get; set; }

        [Category("Pump"), ShowIf("Flow", ShowIfComparison.BiggerThan, "MinimumFlow")]
        [NumericCheck("0", "400", 0, Units = "bar", UpperInfinity = true)]
        public int PressureLimit { get; set; }
    }

    public static class Program
    {
        /// <summary>
        /// Raised by the plug-in for every audit-trail change.
        /// </summary>
        private static event EventHandler<Cfr21EntryArgs> Cfr21Changed;

        public static void Main()
        {
            // The property grid: categories in their sort order, then each property's metadata.
            var type = typeof(PumpSettings);
            var sort = type.GetCustomAttribute<CategorySortAttribute>();
            var properties = type.GetProperties().GroupBy(p => p.GetCustomAttribute<CategoryAttribute>().Category);
            // The indexer gives each category's position in the CategorySort list, so Pump (0)
            // prints before Detector (1), and Detector, which is listed in Collapsed, gets the
            // collapsed mark.
            foreach (var category in properties.OrderBy(group => sort[group.Key]))
            {
                var collapsed = sort.PreferCollapsed.Contains(category.Key) ? " (collapsed)" : "";
                Console.WriteLine("[{0}] {1}{2}", sort[category.Key], category.Key, collapsed);
                foreach (var property in category)
                {
                    var check = property.GetCustomAttribute<NumericCheckAttribute>();
                    Console.WriteLine("  {0}: {1} .. {2}{3} {4}, step {5}", property.Name, check.Minimum, check.Maximum,
                        check.UpperInfinity ? "+" : "", check.Units, check.Increment);
                    // Only the default declared for PumpSettings counts; without one,
                    // FirstOrDefault gives null and nothing is printed.
                    var defaultValue = property.GetCustomAttributes<DefaultValueForAttribute>().FirstOrDefault(d => d.Type == type);
                    if (defaultValue != null)
                    {
                        Console.WriteLine("    default {0} ({1})", defaultValue.Value, defaultValue.Value.GetType().Name);
                    }
                    // Flow's value 0 shows as Off; its selection text puts the value at {0} and
                    // the unit at {1}, in the invariant culture, which gives 0.0 mL/min (off).
                    foreach (var selection in property.GetCustomAttributes<NumericSelectionAttribute>())
                    {
                        Console.WriteLine("    {0} shows \"{1}\", selected \"{2}\"", selection.Value, selection.Text, selection.SelectionText);
                    }
                    var showIf = property.GetCustomAttribute<ShowIfAttribute>();
                    if (showIf != null)
                    {
                        Console.WriteLine("    shown if {0} {1} {2}", showIf.IndirectPropertyName, showIf.Comparison, showIf.IndirectPropertyNameRight);
                    }
                }
            }

            // The audit trail: the editor listens, the plug-in raises an entry per change.
            Cfr21Changed += (sender, e) => Console.WriteLine("  " + string.Join(" | ", e.Entry.Row));
            Console.WriteLine("Audit trail (cause | old row | new row | item | old value | new value):");
            // Raising the event directly throws while no handler is attached, so the subscription
            // must come first. Here the new value comes before the old one, giving Edited | NA | 2
            // | Flow | 1.0 | 1.5.
            Cfr21Changed(null, new Cfr21EntryArgs(new Cfr21Entry(Cfr21Entry.CauseEdited, "Flow", "1.5", "1.0", 2)));
            // The arguments are item, new row, old row, so the row reads Moved | 1 | 4 | Gradient
            // step, with empty values.
            Cfr21Changed(null, new Cfr21EntryArgs(new Cfr21Entry("Gradient step", 4, 1)));
            Cfr21Changed(null, new Cfr21EntryArgs(new Cfr21Entry(Cfr21Entry.Type.Missing, Cfr21Entry.CauseDeleted, "Column oven")));
        }
    }
}
