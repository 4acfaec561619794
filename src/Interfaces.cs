using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Globalization;

using Brimerel.MethodEditor.Link.Toolbox;
using Brimerel.MethodEditor.Link.Toolbox.Serialization;
using Brimerel.MethodEditor.Link.Data;
using Brimerel.MethodEditor.Link.Management;
using Brimerel.MethodEditor.Link.PropertyGrids;

namespace Brimerel.MethodEditor.Link
{
	/// <summary>
	/// Holds information about an node element. All objects of the tree to be shown in the base GUI
	/// are of the type <see cref="INode"/>. It is allowed to maintain a weak reference
	/// from outside to a tree element (e.g. to speed up searching the element).
	/// If the actual type of the element is necessary the element has to be addressed by the tree!
	/// Because of that just the interface is hooked onto the tree.
	/// </summary>
	public interface INode :
		IDisposable, ICloneable, ISerialization, IDelayedUpdate
	{
		/// <summary>
		/// <list type="table">
		/// <listheader><term/><description>Valid for clones ...</description></listheader>
		/// <item>
		/// <term><seealso cref="New"/></term>
		/// <description>... do not copy/clone this event. <seealso cref="INode.FireContentChanged"/></description>
		/// </item>
		/// <item>
		/// <term><seealso cref="CopyTo"/></term>
		/// <description>... copy/clone this event unconditionally. <seealso cref="INode.FireContentChanged"/></description>
		/// </item>
		/// </list>
		/// </summary>
		event EventHandler ContentChanged;

		/// <summary>
		/// <list type="table">
		/// <listheader><term/><description>Valid for clones ...</description></listheader>
		/// <item>
		/// <term><seealso cref="New"/></term>
		/// <description>... do not copy/clone this event.</description>
		/// </item>
		/// <item>
		/// <term><seealso cref="CopyTo"/></term>
		/// <description>... copy/clone this event unconditionally.</description>
		/// </item>
		/// </list>
		/// </summary>
		event EventHandler RefreshNeeded;

		/// <summary>
		/// <list type="table">
		/// <listheader><term/><description>Valid for clones ...</description></listheader>
		/// <item>
		/// <term><seealso cref="New"/></term>
		/// <description>... do not copy/clone this event.</description>
		/// </item>
		/// <item>
		/// <term><seealso cref="CopyTo"/></term>
		/// <description>... copy/clone this event unconditionally.</description>
		/// </item>
		/// </list>
		/// </summary>
		event PrepareContextMenuEventHandler PrepareContextMenu;

		/// <summary>
		/// Creates a new instance of the class. THIS METHOD HAS TO BE IMPLEMENTED THIS WAY!!!
		/// <code>return new [thistype](parent.Toolbox);</code>
		/// </summary>
		/// <returns>A new instance of a type.</returns>
		INode CreateNewInstance();

		/// <summary>
		/// Resets the node object.
		/// After an item has been layouted or a parameter changed ... 
		/// <code>foreach (Node n in Description.Pool) { n.New(); }        </code>
		///	<code>Description.Pool.Clear();</code>
		/// has to be executed. The clearing of the pool prevents from wrong dirty flags.
		/// </summary>
		void New();

		/// <summary>
		/// Copys the contents from this node to another one.
		/// <code>target = source.Clone() as INode;</code>
		/// is allowed (assuming good deserialization). The copied values being the reference values also when in doubt.
		/// </summary>
		void CopyTo(INode target);

		/// <summary>
		/// Indicates whether the object instance has been disposed.
		/// </summary>
		bool Disposed { get; }

		/// <summary>
		/// Checks whether the current instance can be linked to the node
		/// sent to it, in case the drag operation is continued.
		/// </summary>
		/// <param name="parentCandidate">Current parent candidate to link to in case drag gets dropped.</param>
		/// <returns>Wether linking is allowed.</returns>
		bool CanLinkTo(IActivityNode parentCandidate);

		/// <summary>
		/// The source is linked to a node.
		/// </summary>
		/// <param name="parentCandidate">Current parent candidate to link to in case drag gets dropped.</param>
		void LinkTo(IActivityNode parentCandidate);

		/// <summary>
		/// Raises the <see cref="PrepareContextMenu"/> event.
		/// </summary>
		/// <param name="position">The position where to place the menu.</param>
		/// <param name="menu">Menu to amend.</param>
		/// <param name="cancel">Indicates whether to proceed or to cancel showing the context menu.</param>
		void OnPrepareContextMenu(IPosition position, IList<IMenuItem> menu, ref bool cancel);

		/// <summary>
		/// Provides the public name.
		/// </summary>
		string PublicName { get; }

		/// <summary>
		/// To be called when the content changes.
		/// </summary>
		void FireContentChanged();

		/// <summary>
		/// Counterpart of FireContentChanged for the RefreshNeeded event. Use it when only the
		/// drawing is stale and the content has not changed.
		/// </summary>
		void FireRefreshNeeded();

		/// <summary>
		/// Retrieves a node description.
		/// </summary>
		/// <param name="description">The type of description.</param>
		/// <returns>The description requested.</returns>
		string Get(DescriptionType description);

		/// <summary>
		/// The parent node.
		/// </summary>
		IActivityNode Parent { get; set; }

		/// <summary>
		/// Content in the property grid.
		/// </summary>
		IParentNode PropertyContent { get; }

		/// <summary>
		/// Some tag of the node for role specific data stored in the tree.
		/// For example used from the 'grouping table'.
		/// </summary>
		object Tag { get; set; }

		/// <summary>
		/// Collects audit-trail entries of the desired type into the caller's list. The reset type
		/// is passed separately from the desired one, so a single call can both gather entries and
		/// move them to another state.
		/// </summary>
		void GetStorageState(Cfr21Entry.Type desired, IList<Cfr21Entry> items, Cfr21Entry.Type reset);

		/// <summary>
		/// Appends to the caller's builder instead of returning a string, so nested nodes can write
		/// into one summary at growing indention levels. The same signature serves both SummaryMode
		/// variants.
		/// </summary>
		void Summarize(StringBuilder builder, CultureInfo culture, SummaryMode summaryMode, int indentionLevel);
	}

	/// <summary>
	/// Cancel is passed by ref, so every subscriber sees and can set the same flag. Once any
	/// handler sets it to true, later handlers still run and see it set.
	/// </summary>
	public delegate void PrepareContextMenuEventHandler(object sender, IPosition position, IList<IMenuItem> menu, ref bool cancel);

	public interface IMenuItem
	{
		System.Drawing.Image Image { get; }
		string Header { get; }
		IList<IMenuItem> Items { get; set; }
		bool HasCheckbox { get; }
		bool Checked { get; }
		object Tag { get; set; }
		event EventHandler ItemHit;
		/// <summary>
		/// Raises ItemHit. Calls from outside the menu item run the same handlers as a real click.
		/// </summary>
		void OnItemHit();
	}

	/// <summary>
	/// Writing goes through SerializationPrepare and then Serialize. Reading goes through
	/// Deserialize and then FinishDeserialization, whose bool reports whether the second pass
	/// succeeded.
	/// </summary>
	public interface ISerialization
	{
		/// <summary>
		/// The counter is handed to every node before writing, so Ids can be handed out across the
		/// whole tree ahead of Serialize.
		/// </summary>
		void SerializationPrepare(ICounter counter);
		XmlNode Serialize(XmlNode parent);
		string FullInternalName { get; }
		string Id { get; set; }
		/// <summary>
		/// Returns a node instead of filling the receiver. Callers should keep working with the
		/// returned instance.
		/// </summary>
		INode Deserialize(XmlNode node);
		bool FinishDeserialization();
	}

	public enum SummaryMode
	{
		GuiSummary,
		CmFormattedData
	}

	/// <summary>
	/// Forms to display and handle an instance object.
	/// </summary>
	public interface IPaintForms
	{
		/// <summary>
		/// Paint a line from node to node.
		/// </summary>
		void PaintLink(Graphics g, IActivityNode parent, IActivityNode child, Region region, decimal scale);

		/// <summary>
		/// Paint the icon of a node.
		/// </summary>
		void PaintItem(Graphics g, IActivityNode node, Region region, decimal scale);

		/// <summary>
		/// Paint a boxed icon of a node.
		/// </summary>
		void PaintIcon(Graphics g, IActivityNode node, IArea position, INodeVisualState state, decimal scale);
	}

	/// <summary>
	/// The flags and the State are independent, so a node can be selected and hovered at the same
	/// time.
	/// </summary>
	public interface INodeVisualState
	{
		bool Selected { get; set; }
		bool Hovered { get; set; }
		bool Compound { get; set; }
		ActivityNodeState State { get; set; }
	}

	/// <summary>
	/// StartDelay is the only member beyond the shared node contracts. Every other method-level
	/// behaviour comes from IAction and IActivityNode.
	/// </summary>
	public interface IMethod : IAction, IActivityNode, INode, IDisposable, ICloneable, IDelayedUpdate, IPaintForms, ISerialization
	{
		decimal StartDelay { get; set; }
	}

	public interface ISegment : IAction, IActivityNode, INode, IDisposable, ICloneable, ISerialization, IDelayedUpdate, IPaintForms
	{
		decimal Duration { get; set; }
	}

	public interface ITemplate : IActivityNode, INode, IDisposable, ICloneable, ISerialization, IDelayedUpdate
	{
		System.Drawing.Icon Icon { get; set; }
		string TemplateDescription { get; set; }
		string[] TemplateType { get; set; }
		string Filename { get; set; }
	}

	public enum SyringeType
	{
		Other,
		Hamilton,
		Unimetrics
	}

	/// <summary>
	/// Provides a common interface to global settings of the instrument this editor built in.
	/// </summary>
	public interface IInstrumentValues
	{
		bool RequestHelp(IntPtr controlHandle, EditorElements element, INode hoveredElement);
		/// <summary>
		/// Returns a message text and reports its severity through type. The index picks the entry
		/// in the tunefiles' switch list.
		/// </summary>
		string Validate(ITunefilesData tunefiles, int index, out Cfr21Entry.Type type);
		string TunefileSuffix { get; }
		ITuneInformationReference[] SelectableTunefileReferences { get; }
		System.Drawing.Image InstrumentImage70x70 { get; }
		string InstrumentNameMethod { get; }
		string InstrumentNameUi { get; }
		string SystemTemplatePath { get; }
		string UserTemplatePath { get; }
		EditorElements Visible { get; }
		EditorElements Serialized { get; }
		/// <summary>
		/// The caller passes its own column set as standardValue, and an instrument returns that
		/// set when it has no override.
		/// </summary>
		TableField GetVisibleTableColumns(EditorElements table, TableField standardValue);
		string GetTableColumnText(CultureInfo culture, TableField field, TableColumnText portion, string standardValue);
		string[] GetAlternateColumnHeaderNames(TableField field);
		/// <summary>
		/// Both counts are passed by ref. The caller fills in standard limits first, and an
		/// instrument only changes those it restricts.
		/// </summary>
		void GetTableMaximumRowCount(Type tableType, ref int uncompressed, ref int compressed);
		EditorProperties Properties { get; }
		string ToolsName { get; }
		string TemplateName { get; }
		decimal MassRangeMinimum { get; }
		decimal MassRangeMaximum { get; }
		/// <summary>
		/// These are separate bounds that apply when a mass calculator is present. They can differ
		/// from MassRangeMinimum and MassRangeMaximum.
		/// </summary>
		decimal MassRangeMinimumAccompaniedByMassCalculator { get; }
		decimal MassRangeMaximumAccompaniedByMassCalculator { get; }
		int MassRangeFractionsValue { get; }
		int MassRangeFractionsRange { get; }
		decimal MassRangeIncrement { get; }
		decimal MassRangeDefaultMinimum { get; }
		decimal MassRangeDefaultMaximum { get; }
		decimal MethodTimeMinimum { get; }
		decimal MethodTimeMaximum { get; }
		decimal MethodTimeDefault { get; }
		bool PolarityDefaultIsPositive { get; }
		CollisionEnergyMode CollisionEnergyMode { get; }
		CollisionEnergyMode CollisionEnergyModeDefault { get; }
		/// <summary>
		/// Each setting has an object default for the stored method and a decimal ...DefaultUi for
		/// the editor, so the two forms can differ.
		/// </summary>
		object GetCollisionEnergyDefault(CollisionEnergyMode mode);
		decimal GetCollisionEnergyDefaultUi(CollisionEnergyMode mode);
		decimal GetCollisionEnergyMinimum(CollisionEnergyMode mode);
		decimal GetCollisionEnergyMaximum(CollisionEnergyMode mode);
		int GetCollisionEnergyFractions(CollisionEnergyMode mode);
		decimal DeltaMzMinimum { get; }
		decimal DeltaMzMaximum { get; }
		int DeltaMzFractions { get; }
		object DeltaMzDefault { get; }
		decimal DeltaMzDefaultUi { get; }
		decimal SourceCidMinimum { get; }
		decimal SourceCidMaximum { get; }
		int SourceCidFractions { get; }
		object SourceCidDefault { get; }
		decimal SourceCidDefaultUi { get; }
		int MsxGroupIdMaximum { get; }
		event EventHandler MsxGroupElementMaximumChanged;
		int GetMsxGroupElementCurrentMaximum(EditorElements list);
		int GetMsxGroupElementAbsoluteMaximum(EditorElements list);
		string GetMsxGroupLimitingObjectName(EditorElements list);
		object MsxGroupIdDefault { get; }
		int MsxGroupIdDefaultUi { get; }
		void GetAdductsAndDefaults(out string[] adductsPositive, out string[] lossesPositive, out string[] adductsNegative, out string[] lossesNegative, out string defaultPositive, out string defaultNegative);
		event EventHandler IsolationWindowChanged;
		/// <summary>
		/// The width comes back as a number, and isAbsolute tells whether it is an absolute value.
		/// </summary>
		decimal GetIsolationWindow(EditorElements list, out bool isAbsolute);
		int ChargeStateMaximum { get; }
		object ChargeStateDefault { get; }
		int ChargeStateDefaultUi { get; }
		bool SerializeFlat { get; }
		int ScanElementIdStart { get; }
		int MassTableIdStart { get; }
		bool MassTableIdShared { get; }
		IParentNode GetSegmentSettingsUi(int segmentNumber, object parent);
		ISerializationDictionary GetSegmentSettings(int segmentNumber);
		ISerializationDictionary SetSegmentSettingsPrepare(IList<XmlNode> xmlNodes);
		void SetSegmentSettings(int segmentNumber, ISerializationDictionary values);
		void GetStorageState(int segmentNumber, Cfr21Entry.Type desired, IList<Cfr21Entry> items, Cfr21Entry.Type reset);
		void Summarize(int segmentNumber, StringBuilder builder, CultureInfo culture, SummaryMode summaryMode, int indentionLevel);
	}

	/// <summary>
	/// Bit flags, so columns combine with |. Bits 128 and 256 are unassigned.
	/// </summary>
	[Flags]
	public enum TableField
	{
		ValueMz = 1,
		Polarity = 2,
		TimeStart = 4,
		TimeEnd = 8,
		CollisionEnergy = 16,
		ChargeState = 32,
		DeltaMz = 64,
		SourceCid = 512,
		Comment = 1024,
		Formula = 2048,
		Species = 4096,
		FormulaWithSpecies = 8192,
		/// <summary>
		/// Equals Formula | Species | FormulaWithSpecies (2048 + 4096 + 8192 = 14336). Use it with
		/// &amp; to test for any formula-related column.
		/// </summary>
		FormulaWithSpeciesMask = 14336,
		MsxGroupId = 16384
	}

	/// <summary>
	/// Informs which part of a column info, i.e. column header, is requested.
	/// </summary>
	public enum TableColumnText
	{
		/// <summary>
		/// Equal to the method when not overridden. Always singular.
		/// </summary>
		GuiName,

		/// <summary>
		/// Plural.
		/// </summary>
		GuiUnit,

		/// <summary>
		/// Singular.
		/// </summary>
		GuiHeader,

		/// <summary>
		/// Singular.
		/// </summary>
		XmlName,

		/// <summary>
		/// Plural.
		/// </summary>
		XmlUnit,

		/// <summary>
		/// Singular.
		/// </summary>
		DataName,

		/// <summary>
		/// Plural.
		/// </summary>
		DataUnit,

		/// <summary>
		/// Singular.
		/// </summary>
		DataHeader,

		/// <summary>
		/// Singular.
		/// </summary>
		GuiTooltip,
	}
}
