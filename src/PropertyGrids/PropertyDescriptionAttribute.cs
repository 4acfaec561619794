using System;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Property grid attribute that allows specifing the description of the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class PropertyDescriptionAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// The attribute targets fields only, unlike the other grid attributes here, which target
        /// properties; it is placed on enum members or other fields.
        /// </summary>
        private string m_propertyDescription;

        /// <summary>
        /// Creates an instance of this attribute.
        /// </summary>
        /// <param name="propertyDescription">Description to display when the corresponding
        /// property is selected.</param>
        public PropertyDescriptionAttribute(string propertyDescription)
        {
            // The setter is private, so the description is fixed once the attribute is built; a
            // null argument is stored as is.
            PropertyDescription = propertyDescription;
        }
        #endregion construction


        #region access
        /// <summary>
        /// Retrieves the property description. The default is Null.
        /// </summary>
        public string PropertyDescription
        {
            get { return m_propertyDescription; }
            private set { m_propertyDescription = value; }
        }
        #endregion access
    }
}
