namespace Brimerel.MethodEditor.Link.View
{
  using System;
  using Toolbox;
  using Toolbox.Axis;

  /// <summary>
  /// A view to deal with a list of timed switch points.
  /// </summary>
  public interface ITimedSwitchView : IDisposable, IAxisView, IDelayedUpdate
  {
    EditorElements Element { get; }
    bool IsDisposed { get; }
    event EventHandler ContentChanged;
    void FireContentChanged();
    bool Controlled { get; set; }
    bool StartInLow { get; set; }
    /// <summary>
    /// The switch points are times on the axis. Listeners on the signalling list see every change
    /// to them.
    /// </summary>
    ISignallingList<decimal> SwitchPoints { get; }
    string[] Labels { get; set; }
    int Id { get; }
    string ClassName { get; }
  }
}
