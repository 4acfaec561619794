namespace Brimerel.MethodEditor.Link.Toolbox.Axis
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// The axis that is seeked.
  /// </summary>
  public enum AxisOrientation
  {
    /// <summary>
    /// The horizontal axis is searched.
    /// </summary>
    Horizontal,

    /// <summary>
    /// The vertical axis is searched.
    /// </summary>
    Vertical,
  }

  /// <summary>
  /// The state in which the zooming/panning operation might be.
  /// </summary>
  public enum AxisZoomState
  {
    /// <summary>
    /// Currently no panning or zooming is going on.
    /// </summary>
    None = 0,

    /// <summary>
    /// Some 2D zooming is going on.
    /// </summary>
    Zooming = 1,

    /// <summary>
    /// Some 2D panning is going on.
    /// </summary>
    Panning = 2,

    /// <summary>
    /// Some 1D zooming is going on, along the vertical axis.
    /// </summary>
    ZoomingVertically = 3,

    /// <summary>
    /// Some 1D zooming is going on, along the horizontal axis.
    /// </summary>
    ZoomingHorizontally = 4,

    /// <summary>
    /// Some 1D panning is going on, along the vertical axis.
    /// </summary>
    PanningVertically = 5,

    /// <summary>
    /// Some 1D panning is going on, along the horizontal axis.
    /// </summary>
    PanningHorizontally = 6
  }

  /// <summary>
  /// The view of the axis.
  /// </summary>
  public interface IAxisView
  {
    /// <summary>
    /// Raised while a presenter is being looked up. Handlers can answer through the event args.
    /// </summary>
    event EventHandler<AxisPresenterFindEventArgs> AxisPresenterSeeking;
    IAxisPresenter GetAxisPresenter( AxisOrientation orientation );
    AxisZoomState ZoomState { get; set; }
    /// <summary>
    /// The four ranges are passed in as arguments, so the view reports the used GUI area by filling
    /// them in.
    /// </summary>
    void GetUsedGuiArea( IRange horizontalSketch, IRange verticalSketch, IRange horizontalZoomArea, IRange verticalZoomArea );
    void SetVisibleArea( IRange horizontalArea, IRange verticalArea );
    void PaintZoomBar( IRange horizontal, IRange vertical );
    void PaintZoomWindow( IRange horizontal, IRange vertical );
    event EventHandler AxisZoomCanceled;
    event EventHandler AxisZoomSizeChanged;
    event EventHandler<MouseActionFormsEventArgs> MouseAction;
    event EventHandler<KeyActionFormsEventArgs> KeyAction;
    event PrepareContextMenuEventHandler PrepareContextMenu;
    /// <summary>
    /// Setting cancel to true suppresses the context menu. The menu list may be changed in place
    /// before it is shown.
    /// </summary>
    void OnPrepareContextMenu( IPosition position, IList<IMenuItem> menu, ref bool cancel );
  }
}
