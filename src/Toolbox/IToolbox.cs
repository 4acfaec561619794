/*
 * Declares the central service interface for method-related work, plus the generic delegate type
 * used to handle signalling-list events. The members fall into groups: node construction and type
 * lookup; factories for geometry values (positions, spans, areas, ranges), units, numbers with
 * units, menu items and table rows and cells; presenter factories for ranges and numbers; and tree
 * operations such as linking, layout, hit testing and link painting. Axis models and the shared
 * selection state are also created or held here. Consumers learn of changes through the Disposed,
 * BeforeLayout, HelpRequest and SelectionListChanged events.
 */
namespace Brimerel.MethodEditor.Link.Toolbox
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;
  using Data;
  using PropertyGrids;
  using Serialization;
  using Toolbox.Axis;

  /// <summary>
  /// A delegate for an event on a signalling list
  /// </summary>
  /// <param name="sender">
  /// Tehe object sending the event
  /// </param>
  /// <param name="e">
  /// The event object
  /// </param>
  public delegate void SignallingListEventHandler<T>( object sender, ISignallingListEventArgs<T> e );

  /// <summary>
  /// A toolbox for method related things.
  /// </summary>
  public interface IToolbox : IDisposable
  {
    /// <summary>
    /// IsDisposed and the Disposed event let holders of the toolbox check or observe the lifetime
    /// that IDisposable gives it.
    /// </summary>
    bool IsDisposed { get; }
    event EventHandler Disposed;
    ISerializeToolbox SerializeToolbox { get; }
    IPaintToolboxForms PaintToolbox { get; }
    IChromeleonToolbox Chromeleon { get; }
    Dictionary<string, INode> KnownTypes { get; }
    /// <summary>
    /// The non-generic form takes a runtime Type and returns INode. The generic form constrains T
    /// to a class implementing INode, so its result needs no cast.
    /// </summary>
    INode Construct( Type knownType );
    T Construct<T>() where T : class, INode;
    Type GetMethodType();
    Type GetSegmentType();
    Type GetTemplateType();
    Type GetMethodViewType();
    Type GetSegmentViewType();
    IMethod GetMethod();
    /// <summary>
    /// The class constraint on T lets the result be null.
    /// </summary>
    T FindUp<T>( IActivityNode node ) where T : class;
    ISpan ItemSize { get; }
    ISpan SketchSize { get; }
    IArea SketchDisplayRectangle { get; }
    IArea Scale( IArea rect, decimal factor );
    ITemplate CreateTemplate();
    IInstrumentValues InstrumentValues { get; }
    /// <summary>
    /// The class constraint on T restricts lists to reference types. Handlers for these lists fit
    /// the SignallingListEventHandler delegate declared above.
    /// </summary>
    ISignallingList<T> CreateList<T>() where T : class;
    IList<IUnit> CreateUnitList( string units );
    IUnit CreateUnit( string unitName, decimal unitFactor, StringComparison comparison );
    IImageManager CreateImageManager();
    IPaintForms CreateImagePainter( IImageManager manager );
    IMenuItem CreateMenuItem( Image image, string header, IList<IMenuItem> items, bool hasCheckbox, bool isChecked, object tag, EventHandler itemHit );
    INodeVisualState CreateVisualState( IActivityNode node );
    /// <summary>
    /// Each value type has two factory overloads: one takes a reference instance of the same
    /// interface, the other takes the raw decimals and strings.
    /// </summary>
    IRange CreateRange( IRange reference );
    IRange CreateRange( decimal start, decimal end );
    INumberWithUnit CreateNumberWithUnit( INumberWithUnit reference );
    INumberWithUnit CreateNumberWithUnit( decimal number, string unit );
    MovedEventArgs CreateMoved( decimal shiftX, decimal shiftY );
    IPosition CreatePosition( decimal x, decimal y );
    ISpan CreateSpan( decimal width, decimal height );
    /// <summary>
    /// There are five ways to build an area: empty, from two corners, from a corner and a span,
    /// from an x range and a y range, or from x, y, width and height.
    /// </summary>
    IArea CreateArea();
    IArea CreateArea( IPosition start, IPosition end );
    IArea CreateArea( IPosition start, ISpan span );
    IArea CreateArea( IRange x, IRange y );
    IArea CreateArea( decimal x, decimal y, decimal width, decimal height );
    /// <summary>
    /// Both factories are named CreateMouseAction. The second builds key event arguments from
    /// KeyEventArgs and is told apart only by its parameter types.
    /// </summary>
    MouseActionFormsEventArgs CreateMouseAction( MouseActionFormsEventArgs.ButtonAction action, MouseEventArgs mouseArgs );
    KeyActionFormsEventArgs CreateMouseAction( KeyActionFormsEventArgs.KeyAction action, KeyEventArgs keyArgs );
    /// <summary>
    /// The three range presenter factories share minimum, maximum, fractionalDigits and
    /// minimumDistance. The general one adds units and separate replacement lists for minimum and
    /// maximum. The mass one adds an int spanFactor and an empty text. The time one adds
    /// maximumIsInfinity and a baseUnit.
    /// </summary>
    IUiRange CreateRangePresenter( decimal minimum, decimal maximum, int fractionalDigits,
                                   decimal minimumDistance, bool supportCenterWidth,
                                   IList<IUnit> units, IList<IValueReplacement> minimumReplacements,
                                   IList<IValueReplacement> maximumReplacements, string never, string always );
    IUiRange CreateMassRangePresenter( decimal minimum, decimal maximum, int fractionalDigits,
                                       decimal minimumDistance, int spanFactor,
                                       bool supportCenterWidth, string empty );
    IUiRange CreateTimeRangePresenter( decimal minimum, decimal maximum, int fractionalDigits,
                                       decimal minimumDistance, bool maximumIsInfinity, string baseUnit, string never,
                                       string always );
    IUiNumberWithUnitDefinition CreateNumberWithUnitDefinition( string name,
                                                                decimal increment, decimal minimumIncrement,
                                                                int fractionalDigits,
                                                                decimal minimum, decimal maximum,
                                                                IEnumerable<IValueReplacement> substitutes,
                                                                IEnumerable<IFactor> translations, string format );
    /// <summary>
    /// This overload extends the one above with a delimiter, the isUnitPrefix flag and a nullable
    /// uppercaseUnit, whose null value is a third state beside true and false.
    /// </summary>
    IUiNumberWithUnitDefinition CreateNumberWithUnitDefinition( string name,
                                                                decimal increment, decimal minimumIncrement,
                                                                int fractionalDigits,
                                                                decimal minimum, decimal maximum,
                                                                IEnumerable<IValueReplacement> substitutes,
                                                                IEnumerable<IFactor> translations, string format,
                                                                string delimiter, bool isUnitPrefix, bool? uppercaseUnit );
    IUiNumberWithUnit CreateNumberWithUnitPresenter( IEnumerable<IUiNumberWithUnitDefinition> unitDefinitions, IEnumerable<string> preferredUnits );
    /// <summary>
    /// Two out lists are returned, one for the positive value and one for the negative value. Each
    /// accepts its own array of extra string substitutes.
    /// </summary>
    void GetInfinityLists( decimal positive, string[] additionalPositiveSubstitutes,
                           decimal negative, string[] additionalNegativeSubstitutes,
                           out IList<IValueReplacement> positiveSubstitutes, out IList<IValueReplacement> negativeSubstitutes );
    IDelayedUpdateAdapter CreateDelayedUpdateAdapter( object owner );
    IRowData CreateRow();
    ICellData CreateCell( string text, string invariantText, object data );
    event EventHandler BeforeLayout;
    /// <summary>
    /// nodeRect is passed by ref, so the caller's rectangle can be replaced in addition to the
    /// returned area. The BeforeLayout event above is declared next to this method.
    /// </summary>
    IArea Layout( IEnumerable<IActivityNode> children, ref IArea nodeRect, ISpan firstSpace, ISpan space,
                       Orientation orientation, Arrangement arrangement );
    /// <summary>
    /// preferCompound is nullable, so a caller can state no preference; the bool result reports
    /// whether a link was made.
    /// </summary>
    bool EstablishLink( IActivityNode parent, INode child, bool? preferCompound );
    void Unlink( INode child );
    void Destroy( INode node );
    bool UiAvailable { get; }
    event EventHandler<HelpInfoEventArgs> HelpRequest;
    IActivityNode HitTest( IActivityNode node, IPosition position );
    void PaintLinkArrow( Graphics g, Direction direction, IArea rectangle, decimal width, Region region, decimal scale );
    /// <summary>
    /// The out direction and rectangle have the same types as the direction and rectangle inputs of
    /// PaintLinkArrow.
    /// </summary>
    void FindStandardLink( IActivityNode parent, IActivityNode child, Orientation preferredStart, out Direction direction, out IArea rectangle );
    void PaintStandardLink( Graphics g, IActivityNode parent, IActivityNode child, Orientation preferredStart, Region region, decimal scale );
    void SetPrimaryWindowContent( ICloseRequestControl presenter, string title );
    IAxisModel CreateAxisModel();
    /// <summary>
    /// The four ranges follow the order of the IAxisModel properties: GuiVisible, GuiAccess,
    /// DataVisible, DataTotal.
    /// </summary>
    IAxisModel CreateAxisModel( IRange guiVisible, IRange guiAccess, IRange dataVisible, IRange dataTotal );
    AxisPresenterFindEventArgs CreateAxisPresenterFind( AxisOrientation orientation );
    void GetMethodTimeCoreRanges( out IRange timeVisible, out IRange timeTotal );
    ISignallingList<object> SelectionList { get; }
    event EventHandler SelectionListChanged;
    string SingleSelectionDescription { get; }
    string MultipleSelectionDescription { get; }
    /// <summary>
    /// Its three parameters correspond to the SelectionList, SingleSelectionDescription and
    /// MultipleSelectionDescription getters above.
    /// </summary>
    void SetSelectionList( ISignallingList<object> selectionList, string singleDescription, string multipleDescription );
    void SelectionUpdated( bool layoutChanged );
  }
}
