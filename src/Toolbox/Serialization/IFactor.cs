namespace Brimerel.MethodEditor.Link.Toolbox.Serialization
{
  using System;

  /// <summary>
  /// A special serialization interface to create metric prefix information.
  /// </summary>
  public interface IFactor
  {
    /// <summary>
    /// The name of the factor, i.e. the name of the prefix.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// The factor's value, a value by which something has to be multiplied.
    /// </summary>
    decimal Value { get; }
  }

  /// <summary>
  /// A special serialziation interface to create metric prefix information.
  /// Takes part in translations for units.
  /// </summary>
  public interface IUnit : IFactor
  {
    /// <summary>
    /// The comparison comparison used for string matching.
    /// </summary>
    StringComparison NameComparer { get; }
  }
}
