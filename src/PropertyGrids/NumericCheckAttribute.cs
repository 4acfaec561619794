using System;
using System.Globalization;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Property grid attribute to be applied to numeric fields avoiding
    /// input of invalid numeric ranges and offering hint about allowable
    /// input precision.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class NumericCheckAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// Defaults to 1, and every public constructor passes an increment string that is parsed
        /// into this field.
        /// </summary>
        private decimal m_increment = 1;
        /// <summary>
        /// Kept as the raw string, unlike Increment; the three-argument forms copy the increment
        /// text here.
        /// </summary>
        private string m_minimumIncrement;
        private int m_fractionalDigits;
        /// <summary>
        /// Limits are kept as strings and are never parsed here, so a limit that is not a number
        /// only shows up when a consumer parses it.
        /// </summary>
        private string m_minimum;
        private string m_maximum;
        private string m_minimumSubstitutes;
        private string m_maximumSubstitutes;
        private bool m_lowerInfinity;
        private bool m_upperInfinity;
        private string m_units = string.Empty;
        private string m_substitutes;
        /// <summary>
        /// "F" is the default; only the seven tokens listed in the setter are accepted.
        /// </summary>
        private string m_format = "F";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="minimum">Minimum.</param>
        /// <param name="maximum">Maximum.</param>
        /// <param name="fractionsDigits">Fractions digits.</param>
        /// <param name="increment">Increment.</param>
        /// <param name="minimumIncrement">Minimum increment.</param>
        public NumericCheckAttribute(string minimum, string maximum, int fractionsDigits, string increment, string minimumIncrement)
        {
            Minimum = minimum;
            Maximum = maximum;
            FractionalDigits = fractionsDigits;
            // NumberStyles.Float with invariant rules accepts an exponent, so "1e-3" gives 0.001;
            // a comma decimal separator or a null string throws.
            Increment = Decimal.Parse(increment, NumberStyles.Float, NumberFormatInfo.InvariantInfo);
            // Stored unparsed, so an invalid minimum increment is not noticed here, unlike
            // Increment.
            MinimumIncrement = minimumIncrement;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="minimum">Minimum.</param>
        /// <param name="maximum">Maximum.</param>
        /// <param name="fractionsDigits">Fractions digits.</param>
        /// <param name="increment">Increment, also used as minimum increment.</param>
        public NumericCheckAttribute(string minimum, string maximum, int fractionsDigits, string increment)
            : this(minimum, maximum, fractionsDigits, increment, increment)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="minimum">Minimum.</param>
        /// <param name="maximum">Maximum.</param>
        /// <param name="fractionsDigits">Fractions digits.</param>
        public NumericCheckAttribute(string minimum, string maximum, int fractionsDigits)
            : this(minimum, maximum, fractionsDigits, "1")
        {
        }
        #endregion construction


        #region access
        /// <summary>
        /// Returns a double formatted in the form of increment
        /// where the increment is stored in terms of input precision.
        /// </summary>
        public decimal Increment
        {
            get { return m_increment; }
            private set { m_increment = value; }
        }

        /// <summary>
        /// Minimum control increment which  must supports the given cases.
        /// </summary>
        public string MinimumIncrement
        {
            get { return m_minimumIncrement; }
            private set { m_minimumIncrement = value; }
        }

        /// <summary>
        /// The field supports fractional digits. Don't do any rounding.
        /// This could be viewed as the text height.
        /// </summary>
        public int FractionalDigits
        {
            get { return m_fractionalDigits; }
            private set { m_fractionalDigits = value; }
        }

        /// <summary>
        /// Minimum value.
        /// </summary>
        public string Minimum
        {
            get { return m_minimum; }
            private set { m_minimum = value; }
        }

        /// <summary>
        /// Maximum value.
        /// </summary>
        public string Maximum
        {
            get { return m_maximum; }
            private set { m_maximum = value; }
        }

        /// <summary>
        /// The aUnits  text is attached to all allowed values.
        /// </summary>
        public string Units
        {
            get { return m_units; }
            set { m_units = value; }
        }

        /// <summary>
        /// If values smaller than the specified <see cref="Minimum"/> are allowed
        /// this string defines a substitute text to represent (mostly "less than"...)
        /// </summary>
        public string MinimumSubstitutes
        {
            get { return m_minimumSubstitutes; }
            set { m_minimumSubstitutes = value; }
        }

        /// <summary>
        /// If values greater than the specified <see cref="Maximum"/> are allowed
        /// this string defines a substitute text to represent (mostly "more than"...)
        /// </summary>
        public string MaximumSubstitutes
        {
            get { return m_maximumSubstitutes; }
            set { m_maximumSubstitutes = value; }
        }

        /// <summary>
        /// This string defines a substitute text to represent
        /// a very special value not within the range at all.
        /// </summary>
        public string Substitutes
        {
            get { return m_substitutes; }
            set { m_substitutes = value; }
        }

        /// <summary>
        /// Values lower than <see cref="Minimum"/> are valid.
        /// </summary>
        public bool LowerInfinity
        {
            get { return m_lowerInfinity; }
            set { m_lowerInfinity = value; }
        }

        /// <summary>
        /// Values greater than <see cref="Maximum"/> are valid.
        /// </summary>
        public bool UpperInfinity
        {
            get { return m_upperInfinity; }
            set { m_upperInfinity = value; }
        }

        public string Format
        {
            get { return m_format; }
            set
            {
                // The comparison is exact and case-sensitive: "E" and "e" are both listed, but
                // "f", "n" or a null value throw ArgumentException.
                switch (value)
                {
                    case "C":
                    case "F":
                    case "N":
                    case "E":
                    case "e":
                    case "E+":
                    case "e+":
                        m_format = value;
                        break;
                    default:
                        throw new ArgumentException("Format must be \"C\", \"F\", \"N\", \"E\", \"e\", \"E+\", \"e+\"");
                }
            }
        }
        #endregion access
    }
}
