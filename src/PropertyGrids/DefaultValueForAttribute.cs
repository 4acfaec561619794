using System;
using System.ComponentModel;
namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// Property grid attribute that allows specifing the default value of an
    /// arbitrary editable property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public sealed class DefaultValueForAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// The value is held in a standard DefaultValueAttribute so that its overloads do the
        /// per-type boxing and, for the type-plus-string form, the conversion.
        /// </summary>
        private DefaultValueAttribute m_defaultValue;
        /// <summary>
        /// This is the type the default applies to, not the type of the value; several instances
        /// may sit on one property, one per type.
        /// </summary>
        private Type m_type;
        private bool m_indirect;

        /// <summary>
        /// Creates an instance of this attribute, valid for boolean properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="boolValue">Default value.</param>
        public DefaultValueForAttribute(Type type, bool boolValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(boolValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for byte properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="byteValue">Default value.</param>
        public DefaultValueForAttribute(Type type, byte byteValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(byteValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for character properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="charValue">Default value.</param>
        public DefaultValueForAttribute(Type type, char charValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(charValue);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="doubleValue">Value.</param>
        public DefaultValueForAttribute(Type type, double doubleValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(doubleValue);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Outmost type in order to decide which instance is displayed.</param>
        /// <param name="floatValue">Default value.</param>
        public DefaultValueForAttribute(Type type, float floatValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(floatValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for integer properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="intValue">Default value.</param>
        public DefaultValueForAttribute(Type type, int intValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(intValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for long properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="longValue">Default value.</param>
        public DefaultValueForAttribute(Type type, long longValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(longValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for any object properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="objectValue">Default value.</param>
        public DefaultValueForAttribute(Type type, object objectValue)
        {
            m_type = type;
            // A null value is accepted and Value then returns null; Indirect can then never become
            // true.
            m_defaultValue = new DefaultValueAttribute(objectValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for short properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="shortValue">Default value.</param>
        public DefaultValueForAttribute(Type type, short shortValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(shortValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for String properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="stringValue">Default value.</param>
        public DefaultValueForAttribute(Type type, string stringValue)
        {
            m_type = type;
            m_defaultValue = new DefaultValueAttribute(stringValue);
        }

        /// <summary>
        /// Creates an instance of this attribute, valid for any properties.
        /// </summary>
        /// <param name="type">The type this default value is valid for.</param>
        /// <param name="valueType">Type of argument.</param>
        /// <param name="value">Default value as string.</param>
        public DefaultValueForAttribute(Type type, Type valueType, string value)
        {
            m_type = type;
            // The string is converted to valueType at construction; what happens when the
            // conversion fails is decided by DefaultValueAttribute.
            m_defaultValue = new DefaultValueAttribute(valueType, value);
        }
        #endregion construction


        #region access
        /// <summary>
        /// The real teal <see cref="Value"/>, never bound members.
        /// </summary>
        public object Value
        {
            // Returns the value exactly as stored; when Indirect is true it is a member path still
            // to be resolved, not the final value.
            get { return m_defaultValue.Value; }
        }

        /// <summary>
        /// Access to the type the <see cref="Value"/> belongs to.
        /// </summary>
        public Type Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// Indicates whether this default value is defined as a pathname to a member
        /// becoming definitive only after accessing the corresponding member.
        /// This property can only be set to true if the <see cref="Value"/>
        /// interpreted as a string has content.
        /// </summary>
        public bool Indirect
        {
            get { return m_indirect; }
            // The flag stays false unless the value is a string with non-whitespace content, so
            // setting true on a number or a blank string is silently ignored. Set it after
            // construction, for example Indirect = true on the value "A.B".
            set { m_indirect = value && Value != null && Value.GetType() == typeof(string) && Value.ToString().Trim() != ""; }
        }
        #endregion access
    }
}
