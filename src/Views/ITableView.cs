namespace Brimerel.MethodEditor.Link.Views
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Data;
  using Toolbox;

  /// <summary>
  /// A table column information interface.
  /// </summary>
  public interface ITableColumnInfo
  {
    /// <summary>
    /// Column is a TableField value. VisibleColumns sets the visible columns with the same type.
    /// </summary>
    TableField Column { get; }
    bool Visible { get; }
    bool Required { get; }
    string Name { get; }
    string Unit { get; }
    string Header { get; }
    string Tooltip { get; }
    /// <summary>
    /// Alternative header texts that are accepted as this column, in addition to Header.
    /// </summary>
    string[] AcceptedHeaderNames { get; }
    /// <summary>
    /// CoreIndex is the position among all columns. VisibleIndex is the position among the visible
    /// ones only.
    /// </summary>
    int CoreIndex { get; }
    int VisibleIndex { get; }
    /// <summary>
    /// The converter turns cell text into the column's value and back.
    /// </summary>
    TypeConverter Converter { get; }
  }

  /// <summary>
  /// A view for a table.
  /// </summary>
  public interface ITableView
  {
    /// <summary>
    /// Initialize view and columns. It expects all columns here.
    /// </summary>
    /// <param name="list">
    /// A list of all available columns.
    /// </param>
    void Initialize( IList<IColumnInfo> list );

    /// <summary>
    /// Gets or sets the toolbox.
    /// </summary>
    /// <value>The toolbox.</value>
    IToolbox Toolbox { get; set; }

    /// <summary>
    /// Gets or sets the data provider.
    /// </summary>
    /// <value>The data provider.</value>
    ITableData DataProvider { set; }

    /// <summary>
    /// Gets or sets the visible columns.
    /// </summary>
    /// <value>The visible columns.</value>
    TableField VisibleColumns { set; }

    /// <summary>
    /// Gets or sets a flag that indicates whether users may add rows with the last row.
    /// </summary>
    bool UserMayAddRows { get; set; }

    /// <summary>
    /// Gets or sets the number of rows.
    /// </summary>
    int RowCount { get; set; }

    /// <summary>
    /// Clears this instance.
    /// </summary>
    void Clear();

    /// <summary>
    /// Finalizes the editing.
    /// </summary>
    void FinalizeEditing();

    /// <summary>
    /// Gets the editing row.
    /// </summary>
    int EditingRow { get; }

    /// <summary>
    /// Gets the focused row.
    /// </summary>
    int FocusRow { get; }

    /// <summary>
    /// Gets or sets a flag that indicates whether the table view shall be editable.
    /// </summary>
    bool Editable { get; set; }

    /// <summary>
    /// Gets a field describing the visible columns.
    /// </summary>
    IEnumerable<ITableColumnInfo> GetVisibleColumns();

    /// <summary>
    /// Gets a field describing all columns.
    /// </summary>
    IEnumerable<ITableColumnInfo> GetColumns();

    /// <summary>
    /// Invalidates the rows.
    /// </summary>
    /// <param name="startingRow">
    /// The first row that should be invalidated.
    /// </param>
    /// <param name="endingRow">
    /// The last row that should be invalidated.
    /// </param>
    void Invalidate( int startingRow, int endingRow );

    /// <summary>
    /// Invalidates the column.
    /// </summary>
    /// <param name="column">
    /// The column that should be invalidated.
    /// </param>
    void Invalidate( TableField column );

    /// <summary>
    /// Saves the table contents.
    /// </summary>
    /// <returns>
    /// Whether saving succeeded.
    /// </returns>
    bool Save();
  }
}
