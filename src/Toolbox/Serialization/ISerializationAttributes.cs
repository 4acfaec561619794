namespace Brimerel.MethodEditor.Link.Toolbox.Serialization
{
  /// <summary>
  /// The attributes of a serialized value, such as its unit; created and read by the host's
  /// serialization toolbox.
  /// </summary>
  public interface ISerializationAttributes
  {
  }
}
