/*
 * Combines node, serialization, data and view contracts into the composite types the editor
 * handles. A table is at once node, data source and table view, and timed-switch presenters cover
 * plain switches, syringes and tune files, each with a settable view.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using Brimerel.MethodEditor.Link.Toolbox;

using Brimerel.MethodEditor.Link.Data;

namespace Brimerel.MethodEditor.Link
{
	public interface ITable : INode, IDisposable, ICloneable, ISerialization, IDelayedUpdate, Data.ITableData, Views.ITableView
	{
		Views.ITableView View { get; set; }
		int Index { get; }
		IList<IColumnInfo> GetInfo();
		IList<IRowData> WholeContent { get; set; }
		int MinimumRowCountOfCompression { get; }
	}
}

namespace Brimerel.MethodEditor.Link
{
	public interface ITimedSwitch : INode, ICloneable, ISerialization, IDelayedUpdate, Toolbox.Axis.IAxisPresenter, Data.ITimedSwitchData, IDisposable
	{
		EditorElements Element { get; }
		event EventHandler Disposing;
		View.ITimedSwitchView View { get; set; }
	}

	public interface ITimedSwitchSyringe : ITimedSwitch, INode, ICloneable, ISerialization, IDelayedUpdate, Toolbox.Axis.IAxisPresenter, Data.ISyringeData, Data.ITimedSwitchData, IDisposable
	{
		/// <summary>
		/// The new keyword hides ITimedSwitch.View, narrowing it to the syringe-specific view type.
		/// </summary>
		new View.ISyringeView View { get; set; }
	}

	/// <summary>
	/// Does not derive from ITimedSwitch, so it declares its own Disposing event and View property.
	/// </summary>
	public interface ITimedSwitchTunefiles : INode, ICloneable, ISerialization, IDelayedUpdate, Toolbox.Axis.IAxisPresenter, ITunefilesData, Data.IChanged, IDisposable
	{
		event EventHandler Disposing;
		View.ITunefilesView View { get; set; }
	}
}
