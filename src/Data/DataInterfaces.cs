using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;

using Brimerel.MethodEditor.Link.Toolbox;

namespace Brimerel.MethodEditor.Link.Data
{
	/// <summary>
	/// Text is culture-dependent and InvariantText is not. Persist InvariantText so files read the
	/// same under every locale.
	/// </summary>
	public interface ICellData
	{
		string Text { get; }
		string InvariantText { get; }
		object Data { get; }
	}

	public interface IColumnInfo
	{
		TableField Field { get; }
		bool Optional { get; }
		Type ValueType { get; }
		TypeConverter GuiConverter { get; }
		TypeConverter XmlConverter { get; }
		UITypeEditor FormsEditor { get; }
		/// <summary>
		/// Can be null.
		/// </summary>
		string Selection { get; }
		/// <summary>
		///	Can be <see langword="null"/>.
		/// </summary>
		object DefaultValue { get; }

		/// <summary>
		/// Representation of column headers in grid or lists or what for humans as singulars or plurals or as short form or in full length.
		/// </summary>
		/// <param name="culture">Eventually embedded in text.</param>
		/// <param name="portion">Wants a singular or plural form or ...</param>
		/// <returns>Column header suitable for selected purpose.</returns>
		string GetTableColumnText(CultureInfo culture, TableColumnText portion);

		/// <summary>
		/// Alternate header names for import.
		/// </summary>
		/// <param name="culture">Currently not used. Aimed for upgrade.</param>
		/// <returns>The alternate header names. They do not include the header name from <see cref="IColumnInfo.GetTableColumnText"/>.</returns>
		string[] GetAcceptedHeaderNames(CultureInfo culture);

		/// <summary>
		/// Shown in a property grid as help text - so where only the discoveribility of individual date lines should be provided.
		/// </summary>
		/// <param name="culture">Eventually embedded in text.</param>
		/// <param name="provideExtraInformation">Passing the help text to the output stream. Embedding it into the property gives.</param>
		/// <returns>Aimed help text for details target.</returns>
		string GetHelp(CultureInfo culture, bool provideExtraInformation);
	}

	public interface ICopyTo<T> where T : class
	{
		void CopyTo(T o);
	}

	public interface IRowData
	{
		IDictionary<TableField, ICellData> ColumnData { get; }
	}

	public interface ITableData
	{
		object CellValueNeeded(int row, TableField column, out string warning);
		void CellValuePushed(int row, TableField column, object value);
		/// <summary>
		/// The caller's proposedValue goes in, and the implementation returns the state it accepts.
		/// </summary>
		bool GetRowDirtyState(bool proposedValue);
		void UserDeletedRows(ReadOnlyCollection<int> rows);
		void UndoUntilLastSave();
		void ToggleEditable();
		bool Editable { get; }

		bool OpenFile(string filename);
		/// <param name="filename">Name of the source file.</param>
		/// <param name="rows">The selected rows.</param>
		/// <param name="currentCellRow">Toplevel anchor for paste operation.</param>
		/// <param name="currentCellColumn">Leftmost anchor for paste operation. Or entry column for file import.</param>
		/// <param name="operation">Intended operation.</param>
		/// <param name="reconcile">For import only. How to adjust the imported data to the existing data. Ignored if the user selected the operation explicitly.</param>
		bool Import(string filename, IList<int> rows, int currentCellRow, TableField currentCellColumn, CopyOperation operation, Nullable<bool> reconcile);
		/// <summary>
		/// Unlike the file overload, reconcile is not nullable here, so the caller must always
		/// choose.
		/// </summary>
		void Import(IList<IRowData> data, IList<int> rows, int currentCellRow, TableField currentCellColumn, CopyOperation operation, bool reconcile);

		IList<IRowData> GetData();

		bool CheckFile(string filename);
		bool SaveFile(string filename);
		bool Export(string filename, IEnumerable<int> rows);
		bool ClipboardCopy(IEnumerable<int> rows);
		void ClipboardPaste(IList<int> rows, int currentCellRow, TableField currentCellColumn, CopyOperation operation);

		string Title { get; }
		string Filename { get; }
		string Suffix { get; }
		bool Dirty { get; }
		bool IsModified { get; }
		int DataRows { get; }
		/// <summary>
		/// The row is passed by ref so an implementation can move the selection index along with
		/// its row after sorting.
		/// </summary>
		bool Sort(TableField column, bool ascendenting, ref int row); // row contains selected row
		int MaximumRowCount { get; }
	}

	public enum CopyOperation
	{
		/// <summary>
		/// Insert the new content.
		/// </summary>
		Insert,
		/// <summary>
		/// Replace the old content completely with the new content.
		/// </summary>
		ReplaceAll,
		/// <summary>
		/// Replace selected rows with new content.
		/// </summary>
		ReplaceSelected,
		/// <summary>
		/// Merge new with old content.
		/// </summary>
		MergeAll,
		/// <summary>
		/// Merge new with old content in selected rows.
		/// </summary>
		MergeSelected
	}

	public interface IChanged
	{
		event EventHandler Changed;
	}

	/// <summary>
	/// A plain value type with public fields, so copies do not share state. Size is unsigned.
	/// </summary>
	public struct HelpInfo
	{
		public enum Context
		{
			Menuitem,
			Window
		}

		public UInt32 Size;
		public Context ContextType;
		public int CtrlId;
		public IntPtr ItemHandle;
		public IntPtr ContextId;
		public Point MousePos;
	}

	public interface ITimedSwitchData : IDisposable
	{
		bool Controlled { get; set; }
		bool StartInLow { get; set; }
		/// <summary>
		/// The points are kept in a signalling list, so adding or removing a point raises Changed
		/// without any extra call.
		/// </summary>
		ISignallingList<decimal> SwitchPoints { get; }
	}

	/// <summary>
	/// A syringe is a timed switch with extra pump settings, so the switch points and Controlled
	/// apply to it as well.
	/// </summary>
	public interface ISyringeData : ITimedSwitchData, IDisposable
	{
		bool StopAtEndOfRun { get; set; }
		decimal FlowRate { get; set; }
		decimal InnerDiameter { get; set; }
		SyringeType SyringeType { get; set; }
	}

	public interface ITunefilesData : IChanged, IDisposable
	{
		ISignallingList<ITunefileData> Switches { get; }
	}

	public interface ITunefileData : IChanged
	{
		decimal SwitchingTime { get; set; }
		ITuneInformationReference Reference { get; set; }
	}

	public enum Polarity
	{
		Positive,
		Negative
	}

	public interface ITuneInformationReference : IEquatable<ITuneInformationReference>
	{
		string Filename { get; }
		/// <summary>
		/// Filenames must be compared with this kind instead of a fixed comparison. Equality
		/// between references depends on it.
		/// </summary>
		StringComparison FilenameComparisonKind { get; }
		string Tooltip { get; }
		string ToString();
	}
}
