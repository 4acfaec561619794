namespace Brimerel.MethodEditor.Link.View
{
  using System;
  using Data;
  using Toolbox;
  using Toolbox.Axis;

  /// <summary>
  /// A view to deal with a list of tunefiles.
  /// </summary>
  public interface ITunefilesView : IDisposable, IDelayedUpdate, IAxisView
  {
    /// <summary>
    /// Check this before using the view after Dispose.
    /// </summary>
    bool IsDisposed { get; }

    /// <summary>
    /// The content changed event signal listeners for content changes.
    /// </summary>
    event EventHandler ContentChanged;

    /// <summary>
    /// This function allows to fire the event so the UI components can publish actual information.
    /// </summary>
    void FireContentChanged();

    /// <summary>
    /// Gets the timed control list.
    /// </summary>
    ISignallingList<ITunefileData> Switches { get; }
  }
}
