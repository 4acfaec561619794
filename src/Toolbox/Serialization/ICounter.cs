namespace Brimerel.MethodEditor.Link.Toolbox.Serialization
{
  /// <summary>
  /// A counter used to generate unique identifiers.
  /// </summary>
  public interface ICounter
  {
    /// <summary>
    /// Get the next value of the counter.
    /// </summary>
    /// <returns>
    /// The next value.
    /// </returns>
    int GetNext();
  }
}
