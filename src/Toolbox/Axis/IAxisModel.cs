namespace Brimerel.MethodEditor.Link.Toolbox.Axis
{
  using Data;

  /// <summary>
  /// The model of the axis.
  /// </summary>
  public interface IAxisModel : IChanged
  {
    /// <summary>
    /// The area of the axis to be displayed in the GUI.
    /// </summary>
    IRange GuiVisible { get; }

    /// <summary>
    /// The area of the axis where interaction is allowed in the GUI.
    /// </summary>
    IRange GuiAccess { get; }

    /// <summary>
    /// The area of the axis to be exposed for data export.
    /// </summary>
    IRange DataVisible { get; }

    /// <summary>
    /// The actually available area of the axis for data export.
    /// </summary>
    IRange DataTotal { get; }
  }
}
