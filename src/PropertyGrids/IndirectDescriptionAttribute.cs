using System;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Property grid attribute allowing to display the description of a property
    /// within the same object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class IndirectDescriptionAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// Holds only a property name; looking it up on the same instance and reading its value
        /// happens elsewhere.
        /// </summary>
        private string m_propertyName;
        
        /// <summary>
        /// Creates an instance of this attribute.
        /// </summary>
        /// <param name="propertyName">The description to take.</param>
        public IndirectDescriptionAttribute(string propertyName)
        {
            // The name is stored untrimmed and unchecked, so a wrong name is not noticed here.
            PropertyName = propertyName;
        }     
        #endregion construction


        #region access
        /// <summary>
        /// Sets/retrieves the reference to the description property.
        /// </summary>
        public string PropertyName
        {
            get { return m_propertyName; }
            private set { m_propertyName = value; }
        }
        #endregion access
    }
}
