/*
 * Declares text writers that append Chromeleon-style output to a caller-owned StringBuilder, given
 * a CultureInfo and an indention level. Property writes one entry whose value is a string, decimal
 * or int. Objects are opened with StartObject and closed with EndObject, or with Object, which
 * takes the same arguments as StartObject but returns an IDisposable.
 */
namespace Brimerel.MethodEditor.Link.Toolbox.Serialization
{
  using System;
  using System.Globalization;
  using System.Text;
  using Data;

  /// <summary>
  /// The chromeleon string serialization.
  /// </summary>
  public interface IChromeleonToolbox
  {
    /// <summary>
    /// Each value type has four overloads. This full form takes unit, description, nameAttribute
    /// and idAttribute. The shorter forms drop the two attributes, then the description, then the
    /// unit.
    /// </summary>
    void Property( CultureInfo culture, StringBuilder sb, string displayName, string value, string unit, string description, string nameAttribute, string idAttribute, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, string value, string unit, string description, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, string value, string unit, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, string value, int indention );
    /// <summary>
    /// The decimal overloads repeat the four parameter shapes used for string values.
    /// </summary>
    void Property( CultureInfo culture, StringBuilder sb, string displayName, decimal value, string unit, string description, string nameAttribute, string idAttribute, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, decimal value, string unit, string description, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, decimal value, string unit, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, decimal value, int indention );
    /// <summary>
    /// The int overloads repeat the same four shapes again.
    /// </summary>
    void Property( CultureInfo culture, StringBuilder sb, string displayName, int value, string unit, string description, string nameAttribute, string idAttribute, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, int value, string unit, string description, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, int value, string unit, int indention );
    void Property( CultureInfo culture, StringBuilder sb, string displayName, int value, int indention );

    /// <summary>
    /// The four Object overloads match the four StartObject overloads parameter for parameter, and
    /// each returns an IDisposable the caller must keep.
    /// </summary>
    IDisposable Object( CultureInfo culture, StringBuilder sb, string typeName, string displayName,
                        string description, string shortName, string idAttribute, int indention );

    IDisposable Object( CultureInfo culture, StringBuilder sb, string typeName, string displayName,
                        string description, string idAttribute, int indention );

    IDisposable Object( CultureInfo culture, StringBuilder sb, string typeName, string displayName, string idAttribute, int indention );
    IDisposable Object( CultureInfo culture, StringBuilder sb, string typeName, string displayName, int indention );

    void StartObject( CultureInfo culture, StringBuilder sb, string typeName, string displayName,
                      string description, string shortName, string idAttribute, int indention );

    void StartObject( CultureInfo culture, StringBuilder sb, string typeName, string displayName, string description,
                      string idAttribute, int indention );

    void StartObject( CultureInfo culture, StringBuilder sb, string typeName, string displayName, string idAttribute, int indention );
    void StartObject( CultureInfo culture, StringBuilder sb, string typeName, string displayName, int indention );
    /// <summary>
    /// EndObject takes only typeName, an optional idAttribute and indention, not the display name,
    /// description or short name given at the start.
    /// </summary>
    void EndObject( CultureInfo culture, StringBuilder sb, string typeName, string idAttribute, int indention );
    void EndObject( CultureInfo culture, StringBuilder sb, string typeName, int indention );
  }
}
