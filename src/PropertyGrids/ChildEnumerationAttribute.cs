using System;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Surrogate to numerate child classes loaned to a generic element of
    /// a specified base type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class ChildEnumerationAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// Stored unchecked.
        /// </summary>
        string m_name;
        /// <summary>
        /// Counting starts at 1 unless StartingIndex is set.
        /// </summary>
        int m_startingIndex = 1;

        /// <summary>
        /// Creates an instance of this attribute.
        /// </summary>
        /// <param name="name">Member with base for numeration.</param>
        public ChildEnumerationAttribute(string name)
        {
            m_name = name;
        }
        #endregion construction


        #region access
        /// <summary>
        /// Start index for numeration, default 1
        /// </summary>
        public int StartingIndex
        {
            get { return m_startingIndex; }
            set { m_startingIndex = value; }
        }
        /// <summary>
        /// Sets/retrieves the reference name to the external property.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }
        #endregion access
    }
}
