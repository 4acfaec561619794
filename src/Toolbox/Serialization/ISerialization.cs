namespace Brimerel.MethodEditor.Link.Toolbox.Serialization
{
  using System;
  using System.Collections.Generic;
  using System.Xml;
  using Data;

  /// <summary>
  /// Serialization tool for values.
  /// </summary>
  public interface ISerializationDictionary : IDictionary<string, ISerializationObject>, ICopyTo<ISerializationDictionary>
  {
    /// <summary>
    /// Retrieve a boolean. An exception is thrown when the member is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    bool RetrieveBool( string name, out ISerializationAttributes attributes );

    /// <summary>
    /// Retrieve a nullable boolean. An exception is thrown when the member is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    bool? OptRetrieveBool( string name, out ISerializationAttributes attributes );

    /// <summary>
    /// Retrieve a boolean.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    bool? RetrieveOptBool( string name, out ISerializationAttributes attributes );

    /// <summary>
    /// Retrieve a nullable boolean.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    bool? OptRetrieveOptBool( string name, out ISerializationAttributes attributes );

    /// <summary>
    /// Retrieve an int. An exception is thrown when the member is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    int RetrieveInt( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve a nullable int. An exception is thrown when the member is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    int? OptRetrieveInt( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve an int.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    int? RetrieveOptInt( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve an nullable int.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    int? OptRetrieveOptInt( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve a decimal. An exception is thrown when the member is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    decimal RetrieveDecimal( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve a nullable decimal. An exception is thrown when the member is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    decimal? OptRetrieveDecimal( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve a decmial.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    decimal? RetrieveOptDecimal( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve a nullable decimal.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <param name="units">
    /// A list of units that allows for translation.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    decimal? OptRetrieveOptDecimal( string name, out ISerializationAttributes attributes, IList<IUnit> units );

    /// <summary>
    /// Retrieve a string. An exception is thrown when the member is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    string RetrieveString( string name, out ISerializationAttributes attributes );

    /// <summary>
    /// Retrieve a nullable string.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    string OptRetrieveString( string name, out ISerializationAttributes attributes );

    /// <summary>
    /// Retrieve a string. An exception is thrown when the object is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="type">
    /// The expected object type.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    string RetrieveObjectString( string name, string type, out ISerializationAttributes attributes );

    /// <summary>
    /// Retrieve a string. An exception is thrown when the object is missing.
    /// </summary>
    /// <param name="name">
    /// The name of the attribute.
    /// </param>
    /// <param name="type">
    /// The expected object type.
    /// </param>
    /// <param name="attributes">
    /// The attribute collection.
    /// </param>
    /// <returns>
    /// The value.
    /// </returns>
    string OptRetrieveObjectString( string name, string type, out ISerializationAttributes attributes );
  }

  /// <summary>
  /// One object.
  /// </summary>
  public interface ISerializationObject
  {
    /// <summary>
    /// Get the name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Get the expression. Allows to set the expression once.
    /// </summary>
    string Text { get; set; }

    /// <summary>
    /// Get the value typed specified by Value.
    /// </summary>
    object Value { get; }

    /// <summary>
    /// Get the type code for a standard serialization.
    /// </summary>
    string TypeCode { get; }

    /// <summary>
    /// Get the value type.
    /// </summary>
    Type Type { get; }

    /// <summary>
    /// Get whether the member is present at all.
    /// </summary>
    bool Present { get; }

    /// <summary>
    /// Get the attributes.
    /// </summary>
    ISerializationAttributes Attributes { get; }

    /// <summary>
    /// Add the serialization object to the given XML node tree.
    /// </summary>
    /// <param name="parent">
    /// The parent XML node.
    /// </param>
    void Serialize( XmlNode parent );
  }

  /// <summary>
  /// Serialization tool for nodes.
  /// </summary>
  public interface ISerializeToolbox
  {
    /// <summary>
    /// Scans the method to find nodes that will need a unique identifier.
    /// </summary>
    /// <param name="node">
    /// The node that is to be serialized later.
    /// </param>
    /// <param name="counter">
    /// The counter used to generate unique identifiers.
    /// </param>
    void SerializationPrepare( INode node, ICounter counter );

    /// <summary>
    /// Serialize a method into an XML node structure.
    /// </summary>
    /// <param name="parent">
    /// The parent node.
    /// </param>
    /// <param name="node">
    /// The node to be serialized.
    /// </param>
    XmlNode Serialize( XmlNode parent, INode node );

    /// <summary>
    /// Serialize a method into an XML node structure.
    /// </summary>
    /// <param name="parent">
    /// The parent node.
    /// </param>
    /// <param name="node">
    /// The node to be serialized.
    /// </param>
    /// <param name="attributes">
    /// The attributes to be assigned to the XML node.
    /// </param>
    XmlNode Serialize( XmlNode parent, INode node, ISerializationAttributes attributes );

    /// <summary>
    /// Serialize a method into an XML node structure.
    /// </summary>
    /// <param name="parent">
    /// The parent node.
    /// </param>
    /// <param name="node">
    /// The node to be serialized.
    /// </param>
    /// <param name="elementName">
    /// The element name to be used.
    /// </param>
    XmlNode Serialize( XmlNode parent, INode node, string elementName );

    /// <summary>
    /// Serialize a method into an XML node structure.
    /// </summary>
    /// <param name="parent">
    /// The parent node.
    /// </param>
    /// <param name="node">
    /// The node to be serialized.
    /// </param>
    /// <param name="elementName">
    /// The element name to be used.
    /// </param>
    /// <param name="attributes">
    /// The attributes to be assigned to the XML node.
    /// </param>
    XmlNode Serialize( XmlNode parent, INode node, string elementName, ISerializationAttributes attributes );

    /// <summary>
    /// Serialize a values into an XML node tree.
    /// </summary>
    /// <param name="parent">
    /// The parent node.
    /// </param>
    /// <param name="list">
    /// The value list.
    /// </param>
    void Serialize( XmlNode parent, IEnumerable<ISerializationObject> list );

    /// <summary>
    /// Create a serialization object from a bool.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, bool data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a bool.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, bool? data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a bool as "yes" or "no".
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject EncapsulateYesNo( string name, bool data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a bool as "yes" or "no".
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject EncapsulateYesNo( string name, bool? data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a bool as "1" or "0".
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate1_0( string name, bool data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a bool as "1" or "0".
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate1_0( string name, bool? data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from an int.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, int data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from an int.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, int? data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a decimal.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, decimal data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a decimal.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, decimal? data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from a string.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, string data, ISerializationAttributes attributes );

    /// <summary>
    /// Create a serialization object from an object.
    /// </summary>
    /// <param name="name">
    /// The name of the member.
    /// </param>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="attributes">
    /// The sttributes.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject Encapsulate( string name, object data, ISerializationAttributes attributes );

    /// <summary>
    /// Convert a list to a dictionary.
    /// </summary>
    /// <param name="list">
    /// The list.
    /// </param>
    /// <returns>
    /// The dictionary.
    /// </returns>
    ISerializationDictionary ToDictionary( IList<ISerializationObject> list );

    /// <summary>
    /// Convert a node to XML data.
    /// </summary>
    /// <param name="node">
    /// The node to serialize.
    /// </param>
    /// <returns>
    /// The serialized data.
    /// </returns>
    byte[] Serialize( INode node );

    /// <summary>
    /// Get the box contents.
    /// </summary>
    /// <param name="source">
    /// The source list that should not be unboxed by default.
    /// </param>
    /// <param name="name">
    /// The name of the box. Maybe null when no unboxing is requested.
    /// </param>
    /// <param name="attributes">
    /// The box' attributes.
    /// </param>
    /// <returns>
    /// The list after the box, i.e. the unboxing.
    /// </returns>
    IList<XmlNode> Unbox( IList<XmlNode> source, string name, out ISerializationAttributes attributes );

    /// <summary>
    /// Create a dictionary from a serialized list.
    /// </summary>
    /// <param name="list">
    /// The list.
    /// </param>
    /// <returns>
    /// The dictionary.
    /// </returns>
    ISerializationDictionary DeserializeDictionary( IEnumerable<XmlNode> list );

    /// <summary>
    /// Retrieve on serialization value from a node.
    /// </summary>
    /// <param name="xmlNode">
    /// The node.
    /// </param>
    /// <returns>
    /// The serialization object.
    /// </returns>
    ISerializationObject DeserializeValue( XmlNode xmlNode );

    /// <summary>
    /// Apply the ID.
    /// </summary>
    /// <param name="inode">
    /// The node to receive the ID after deserialization from XML.
    /// </param>
    /// <param name="node">
    /// The XML node where the ID should be found.
    /// </param>
    void ApplyId( INode inode, XmlNode node );

    /// <summary>
    /// Distribute the children of a node into lists by class.
    /// </summary>
    /// <param name="inode">
    /// The node to receive the children after deserialization from XML.
    /// </param>
    /// <param name="node">
    /// The XML node holding the children.
    /// </param>
    /// <param name="leaves">
    /// The leaves.
    /// </param>
    /// <param name="children">
    /// The children.
    /// </param>
    /// <param name="compoundChildren">
    /// The compound children.
    /// </param>
    /// <param name="values">
    /// The values.
    /// </param>
    /// <param name="rest">
    /// The containing of unmatching node.
    /// </param>
    void SortChildren( INode inode, XmlNode node, out IList<XmlNode> leaves, out IList<XmlNode> children, out IList<XmlNode> compoundChildren, out IList<XmlNode> values, out IList<XmlNode> rest );

    /// <summary>
    /// Link adequate children.
    /// </summary>
    /// <param name="inode">
    /// The node to receive the children after deserialization from XML.
    /// </param>
    /// <param name="node">
    /// The XML node holding the children.
    /// </param>
    /// <param name="leaves">
    /// The leaves.
    /// </param>
    /// <param name="children">
    /// The children.
    /// </param>
    /// <param name="compoundChildren">
    /// The compound children.
    /// </param>
    void LinkChildren( INode inode, XmlNode node, IList<XmlNode> leaves, IList<XmlNode> children, IList<XmlNode> compoundChildren );

    /// <summary>
    /// Apply values.
    /// </summary>
    /// <param name="inode">
    /// The node to receive the ID after deserialization from XML.
    /// </param>
    /// <param name="node">
    /// The XML node where the ID should be found.
    /// </param>
    /// <param name="values">
    /// The values.
    /// </param>
    void ApplyBasics( INode inode, XmlNode node, ISerializationDictionary values );

    /// <summary>
    /// Apply values.
    /// </summary>
    /// <param name="inode">
    /// The node to receive the ID after deserialization from XML.
    /// </param>
    /// <param name="node">
    /// The XML node where the ID should be found.
    /// </param>
    /// <param name="leaves">
    /// The leaves' containing of the node.
    /// </param>
    /// <param name="children">
    /// The children's containing of the node.
    /// </param>
    /// <param name="compoundChildren">
    /// The compound children's containing of the node.
    /// </param>
    /// <param name="rest">
    /// The containing of unmatching node.
    /// </param>
    /// <returns>
    /// The values to that can't be applied.
    /// </returns>
    ISerializationDictionary Deserialize( INode inode, XmlNode node, out IList<XmlNode> leaves, out IList<XmlNode> children, out IList<XmlNode> compoundChildren, out IList<XmlNode> rest );

    /// <summary>
    /// Apply values.
    /// </summary>
    /// <param name="inode">
    /// The node to receive the ID after deserialization from XML.
    /// </param>
    /// <param name="node">
    /// The XML node where the ID should be found.
    /// </param>
    /// <param name="rest">
    /// The containing of unmatching node.
    /// </param>
    /// <returns>
    /// The values to that can't be applied.
    /// </returns>
    ISerializationDictionary Deserialize( INode inode, XmlNode node, out IList<XmlNode> rest );

    /// <summary>
    /// Apply values.
    /// </summary>
    /// <param name="inode">
    /// The node to receive the ID after deserialization from XML.
    /// </param>
    /// <param name="node">
    /// The XML node where the ID should be found.
    /// </param>
    /// <returns>
    /// The values to that can't be applied.
    /// </returns>
    ISerializationDictionary Deserialize( INode inode, XmlNode node );

    /// <summary>
    /// Convert XML data to a node.
    /// </summary>
    /// <param name="xmlData">
    /// The raw data.
    /// </param>
    /// <returns>
    /// The deserialized node.
    /// </returns>
    INode Deserialize( byte[] xmlData );

    /// <summary>
    /// Get attributes that or only different from the default when tunneled.
    /// </summary>
    /// <returns>
    /// The attributes instance.
    /// </returns>
    ISerializationAttributes CreateEmptyAttributes();

    /// <summary>
    /// Create a unit attribute.
    /// </summary>
    /// <param name="unit">
    /// The unit.
    /// </param>
    /// <returns>
    /// The attributes instance.
    /// </returns>
    ISerializationAttributes Unit( string unit );

    /// <summary>
    /// Create a counter.
    /// </summary>
    /// <returns>
    /// The counter.
    /// </returns>
    ICounter NewCounter();
  }
}
