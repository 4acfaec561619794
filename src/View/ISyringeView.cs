namespace Brimerel.MethodEditor.Link.View
{
  using Toolbox.Axis;

  /// <summary>
  /// Implement this interface in the main syringe view component.
  /// </summary>
  public interface ISyringeView : ITimedSwitchView
  {
    /// <summary>
    /// Adds pump settings to the timed switch view. The flow rate and inner diameter are decimals.
    /// </summary>
    bool StopAtEndOfRun { get; set; }
    decimal FlowRate { get; set; }
    decimal InnerDiameter { get; set; }
    SyringeType SyringeType { get; set; }
  }
}
