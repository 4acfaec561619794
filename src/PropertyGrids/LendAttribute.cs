using System;
using System.Linq;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Property grid attribute that allows adding various lent instances to a type's
    /// properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public sealed class LendAttribute : Attribute
    {
        #region construction
        private Type m_type;
        private bool m_hidden;
        private bool m_writable;
        private bool m_parentHidden;
        private bool m_parentCollect;
        /// <summary>
        /// Only this flag starts true; every other option is off unless set as a named argument.
        /// </summary>
        private bool m_parentWritable = true;

        /// <summary>
        /// Creates an instance of this attribute.
        /// </summary>
        /// <param name="type">Expect this type as loaned value of this attribute</param>
        public LendAttribute(Type type)
        {
            // The type is stored without a null check.
            m_type = type;
        }
        #endregion construction


        #region access
        /// <summary>
        /// Obvious.
        /// </summary>
        public Type Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// If value is loaned this property indicates internally that this property is hidden.
        /// </summary>
        public bool Hidden
        {
            get { return m_hidden; }
            set { m_hidden = value; }
        }
        
        /// <summary>
        /// Write access for loaned elements.
        /// </summary>
        public bool Writable
        {
            get { return m_writable; }
            set { m_writable = value; }
        }
        /// <summary>
        /// Hiding the parent from a child. Actual value can only be fetched and displayed in child's view.
        /// </summary>
        public bool ParentHidden
        {
            get { return m_parentHidden; }
            set { m_parentHidden = value; }
        }
        /// <summary>
        /// Write access for the parent while working on the lent value.
        /// </summary>
        public bool ParentWritable
        {
            get { return m_parentWritable; }
            set { m_parentWritable = value; }
        }
        /// <summary>
        /// If true the lent element is persistant in the main instance. If false
        /// it is a (significant) view of the data to the lent value.
        /// </summary>
        public bool ParentCollect
        {
            get { return m_parentCollect; }
            set { m_parentCollect = value; }
        }
        #endregion access
    }
}
