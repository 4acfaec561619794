namespace Brimerel.MethodEditor.Link.Toolbox.Axis
{
  using System.Windows.Input;

  /// <summary>
  /// The presenter of an axis.
  /// </summary>
  public interface IAxisPresenter
  {
    /// <summary>
    /// Whether panning is allowed.
    /// </summary>
    bool AllowPanning { get; set; }

    /// <summary>
    /// Whether zooming is allowed.
    /// </summary>
    bool AllowZooming { get; set; }

    /// <summary>
    /// The keys that must be pressed and held together with the mouse drag to initate panning.
    /// </summary>
    ModifierKeys PanningKeys { get; set; }

    /// <summary>
    /// The keys that must be pressed and held together with the mouse drag to initate zooming.
    /// </summary>
    ModifierKeys ZoomingKeys { get; set; }

    /// <summary>
    /// Gets or sets the tick.
    /// </summary>
    /// <value>The tick.</value>
    decimal Tick { get; set; }

    /// <summary>
    /// Gets or sets the model.
    /// </summary>
    /// <value>The model.</value>
    IAxisModel Model { get; set; }

    /// <summary>
    /// Gets or sets the view.
    /// </summary>
    /// <value>The view.</value>
    IAxisView View { get; set; }
  }
}
