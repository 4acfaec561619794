using System;
using System.Globalization;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Property attribute that supports the PropertyGrid to give string
    /// representation of a numeric value. This is useful if the numeric values
    /// otherwise are just numbers which are not readable for an uninformed user.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public sealed class NumericSelectionAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// Text and SelectionText are cached strings rebuilt by Reformat whenever Value, Unit or
        /// InvariantCulture changes, so they never drift from those inputs.
        /// </summary>
        private string m_text;
        private string m_selectionText;
        private decimal? m_value;
        private string m_bound;
        private bool m_invariantCulture;
        /// <summary>
        /// True by default; set it to false only when the property type needs number checking.
        /// </summary>
        private bool m_acceptedNumerically = true;
        private string m_textFormat;
        private string m_selectionFormat;
        /// <summary>
        /// Starts empty rather than null, and the Unit setter maps null to empty, so format
        /// argument {1} always receives a string.
        /// </summary>
        private string m_unit = String.Empty;
        private string m_if;
        private string m_to;
        /// <summary>
        /// Null means no relation was given; Rel must not be read while this is null.
        /// </summary>
        private ShowIfComparison? m_rel = null;

        /// <summary>
        /// Formats are assigned before Value because the Value setter calls Reformat, which reads
        /// both formats.
        /// </summary>
        private NumericSelectionAttribute(decimal? value, string textFormat, string selectionFormat)
        {
            m_textFormat = textFormat;
            m_selectionFormat = selectionFormat;
            Value = value;
        }

        /// <summary>
        /// Creates an instance of this attribute based on a long value.
        /// </summary>
        /// <param name="value">This value to represent a non-standard string.</param>
        /// <param name="textFormat">Format for the text returned in the Text property.</param>
        /// <param name="selectionFormat">Format for the text returned in the SelectionText property.</param>
        public NumericSelectionAttribute(long value, string textFormat, string selectionFormat):
            this((decimal)value, textFormat, selectionFormat)
        {
        }

        /// <summary>
        /// Creates an instance of this attribute based on a long value which is formatted according the same
        /// format whenever retrieved by the Text and the SelectionText properties.
        /// </summary>
        /// <param name="value">This value to represent a non-standard string.</param>
        /// <param name="format">Format for the text returned in the Text and SelectionText property.</param>
        public NumericSelectionAttribute(long value, string format):
            this(value, format, format)
        {
        }

        /// <summary>
        /// Creates an instance of this attribute based on a long value, formatted in 0 decimal places
        /// which is formatted according the same
        /// format whenever retrieved by the Text and the SelectionText properties.
        /// </summary>
        /// <param name="value">This value to represent a non-standard string.</param>
        public NumericSelectionAttribute(long value):
            this(value, "{0:N0} {1}")
        {
        }
        /// <summary>
        /// Creates an instance of this attribute based on a string value.
        /// </summary>
        /// <param name="value">This value to represent dynamically to a non-standard string.</param>
        /// <param name="textFormat">Format for the text returned in the Text property.</param>
        /// <param name="selectionFormat">Format for the text returned in the SelectionText property.</param>
        public NumericSelectionAttribute(string value, string textFormat, string selectionFormat):
            this((decimal?)null, textFormat, selectionFormat)
        {
            // A null string throws here. Whitespace-only input leaves Value null, and the base
            // constructor already formatted that null value.
            value = value.Trim();
            if (value != "")
            {
                // Parsed with invariant rules so the attribute text means the same on every
                // machine, for example "1.5" always gives 1.5. Thousands separators and exponents
                // are rejected by the default number style.
                Value = Decimal.Parse(value, NumberFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// Creates an instance of this attribute based on a string value.
        /// </summary>
        /// <param name="value">This value to represent dynamically to a non-standard string.</param>
        /// <param name="format">Format for the text returned in the Text and SelectionText property.</param>
        public NumericSelectionAttribute(string value, string format):
            this(value, format, format)
        {
        }

        /// <summary>
        /// Creates an instance of this attribute based on a string value.
        /// </summary>
        /// <param name="value">This value to represent dynamically to a non-standard string.</param>
        public NumericSelectionAttribute(string value):
            this(value, "{0:N} {1}")
        {
        }
        #endregion construction


        #region access
        /// <summary>
        /// Retrieves the text that is displayed if the corresponding
        /// property is not selected.
        /// </summary>
        public string Text
        {
            get { return m_text;}
            private set { m_text = value; }
        }

        /// <summary>
        /// Retrieves the text that is displayed if the corresponding
        /// property is selected.
        /// </summary>
        public string SelectionText
        {
            get { return m_selectionText; }
            private set { m_selectionText = value; }
        }

        /// <summary>
        /// The format string for the <see cref="Text"/> representation.
        /// </summary>
        public string TextFormat
        {
            get { return m_textFormat; }
        }

        /// <summary>
        /// The format string for the <see cref="SelectionText"/> representation.
        /// </summary>
        public string SelectionFormat
        {
            get { return m_selectionFormat; }
        }

        /// <summary>
        /// Internal method that generates new strings based on format strings iff the value has been modified.
        /// </summary>
        private void Reformat()
        {
            // Invariant formatting is off by default, so Text follows the current culture unless
            // InvariantCulture is set.
            var provider = InvariantCulture ? NumberFormatInfo.InvariantInfo : NumberFormatInfo.CurrentInfo;
            // TrimEnd removes the blank left before {1} when Unit is empty. A null Value formats
            // as an empty string, so the result may be empty.
            Text = String.Format(provider, TextFormat, Value, Unit).TrimEnd();
            SelectionText = String.Format(provider, SelectionFormat, Value, Unit).TrimEnd();
        }

        /// <summary>
        /// Sets/Retrieves the exact value mapped to this string. Null means not present.
        /// </summary>
        public decimal? Value
        {
            get { return m_value; }
            private set { m_value = value; Reformat(); }
        }

        /// <summary>
        /// Sets whether this value should be computed using invariant culture or actual.
        /// </summary>
        public bool InvariantCulture
        {
            get { return m_invariantCulture; }
            // Named attribute arguments are applied after the constructor runs, so these setters
            // must reformat to replace the text built by the constructor.
            set { m_invariantCulture = value; Reformat(); }
        }

        /// <summary>
        /// Accepts that the property type is numeric and number checking is not necessary.
        /// </summary>
        public bool AcceptedNumerically
        {
            get { return m_acceptedNumerically; }
            set { m_acceptedNumerically = value; }
        }

        /// <summary>
        /// Sets/Retrieves the qualifier for this value: least, greatest, exact or unknown.
        /// </summary>
        public string Bound
        {
            get { return m_bound; }
            set { m_bound = value; }
        }

        /// <summary>
        /// Sets or gets the unit for a numeric selection.
        /// </summary>
        public string Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                m_unit = value ?? "";
                Reformat();
            }
        }

        /// <summary>
        /// Reference to the indirect property:
        /// (see PropertyGrid documentation.)
        /// </summary>
        public string If
        {
            get { return m_if; }
            set { m_if = value; }
        }

        /// <summary>
        /// Instead of true just one value. If not defined the input string is 
        /// handled to be true.
        /// </summary>
        public ShowIfComparison Rel
        {
            // Reading Rel throws InvalidOperationException when no relation was set; check
            // PresentRelation or InvalidConditionalExpression first.
            get { return m_rel.Value; }
            set { m_rel = value; }
        }

        /// <summary>
        /// Instead of true just one value.
        /// </summary>
        public string To
        {
            get { return m_to; }
            set { m_to = value; }
        }

        /// <summary>
        /// A value indicating that a conditional expression suppresses standard behaviour.
        /// </summary>
        public bool PresentConditionalExpression
        {
            get { return !String.IsNullOrEmpty(m_if); }
        }

        /// <summary>
        /// A value indicating that a conditional expression suppresses standard behaviour.
        /// </summary>
        public bool PresentRelation
        {
            // A relation needs all three parts: If, To and Rel.
            get { return PresentConditionalExpression && !String.IsNullOrEmpty(m_to) && m_rel.HasValue; }
        }
        /// <summary>
        /// True for an inconsistent combination: Rel without To, To without Rel, or To or Rel given
        /// without If. An If with neither To nor Rel is valid and means "is true".
        /// </summary>
        public bool InvalidConditionalExpression
        {
            get 
            {
                if (PresentConditionalExpression)
                {
                    if (m_rel.HasValue)
                    {
                        return String.IsNullOrEmpty(m_to);
                    }
                    else
                    {
                        return !String.IsNullOrEmpty(m_to);
                    }
                }
                else
                {
                    // Unlike the checks above, this tests To for null rather than empty, so an
                    // empty To without If is not treated as invalid.
                    if (m_to != null || m_rel.HasValue)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        #endregion access
    }
}
