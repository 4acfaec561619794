using System;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Property attribute that supports hiding a property in the PropertyGrid
    /// depending on a values of other properties (same instance)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class ShowIfAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// Left operand name; for the single-argument form it is the only property consulted.
        /// </summary>
        private string m_indirectPropertyName;
        private string m_indirectPropertyNameRight;
        /// <summary>
        /// Stays null for the single-argument constructor, which marks the plain "property must be
        /// true" form as opposed to a comparison.
        /// </summary>
        private ShowIfComparison? m_comparison = null;

        /// <summary>
        /// Creates an instance of this attribute.
        /// </summary>
        /// <param name="indirectPropertyName">Other property's name
        /// whose value must be "true" in order to display this one.</param>
        public ShowIfAttribute(string indirectPropertyName)
        {
            IndirectPropertyName = indirectPropertyName;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indirectPropertyNameLeft">Name of the left property of the comparison.</param>
        /// <param name="comparison">Kind of comparison.</param>
        /// <param name="indirectPropertyNameRight">Name of the right property of the comparison.</param>
        public ShowIfAttribute(string indirectPropertyNameLeft, ShowIfComparison comparison, string indirectPropertyNameRight)
        {
            // All three values are stored unchecked; a null or empty right name still counts as a
            // comparison because Comparison has a value.
            IndirectPropertyName = indirectPropertyNameLeft;
            Comparison = comparison;
            IndirectPropertyNameRight = indirectPropertyNameRight;
        }      
        #endregion construction


        #region access
        /// <summary>
        /// Sets/retrieves the reference name to the external property.
        /// </summary>
        public string IndirectPropertyName
        {
            get { return m_indirectPropertyName; }
            private set { m_indirectPropertyName = value; }
        }

        /// <summary>
        /// Sets/retrieves the comparison kind, null default.
        /// </summary>
        public ShowIfComparison? Comparison
        {
            get { return m_comparison; }
            private set { m_comparison = value; }
        }

        /// <summary>
        /// Sets/retrieves the second reference name to the external property,
        /// needed for comparison operator.
        /// </summary>
        public string IndirectPropertyNameRight
        {
            get { return m_indirectPropertyNameRight; }
            private set { m_indirectPropertyNameRight = value; }
        }
        #endregion access
    }
}
