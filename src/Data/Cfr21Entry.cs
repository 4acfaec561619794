using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Brimerel.MethodEditor.Link.Data
{
    /// <summary>
    /// Container to capture details of changes made to method.
    /// </summary>
    public class Cfr21Entry
    {
        #region construction
        /// <summary>
        /// These are static readonly rather than const, so assemblies compiled against them read
        /// the value at run time. The cause is free text, and these are the common ones.
        /// </summary>
        public static readonly string CauseEdited = "Edited";
        public static readonly string CauseDeleted = "Deleted";
        public static readonly string CauseAdded = "Added";
        public static readonly string CauseReset = "Reset";
        public static readonly string CauseMoved = "Moved";
        public static readonly string CauseSorted  = "Sorted";
        
        private string m_cause;
        private string m_itemName;
        private string m_itemNameGui;
        private string m_oldValue;
        private string m_newValue;
        private int? m_oldRow;
        private int? m_newRow;
        /// <summary>
        /// The field type shares the name of the nested enum, so Type inside this class refers to
        /// Cfr21Entry.Type, not System.Type.
        /// </summary>
        private Type m_type;

        /// <summary>
        /// Bounded instances can be derived for differences used in CFR.
        /// </summary>
        [Flags]
        public enum Type
        {
            /// <summary>
            /// No type set
            /// </summary>
            None = 0,
            /// <summary>
            /// This difference details which elements of the method have been tampered.
            /// </summary>
            Modified = 1,

            /// <summary>
            /// Alias for <see cref="Modified"/>. No difference! Needed to line up.
            /// </summary>
            Cfr21 = Modified,

            /// <summary>
            /// Some elements have been removed from the method.
            /// </summary>
            Missing = 2,

            /// <summary>
            /// Some not allowable values have been set.
            /// </summary>
            Invalid = 4,

            /// <summary>
            /// Some borderline values have been set.
            /// </summary>
            Warning = 8,
        }

        /// <summary>
        /// Hiding the public constructor.
        /// </summary>
        /// <param name="type">This can be <see cref="Type.Modified"/>, 
        /// <see cref="Type.Missing"/> or <see cref="Type.Invalid"/>. Modified is the implicit
        /// value for the constructors without type.</param>
        /// <param name="cause">This parameter indicates what happend to a tampered item.</param>
        /// <param name="itemName">This is the name of the element tampered. Should not be changed
        /// in further development to keep continuity.</param>
        /// <param name="newValue">The value of the tampered item after change.</param>
        /// <param name="oldValue">The value of the tampered item <i>before</i> change.</param>
        /// <param name="newRow">The row where the item resides currently.</param>
        /// <param name="oldRow">The row where the item resided previously.</param>
        /// <exception cref="ArgumentNullException">type is None, or cause or itemName are null or empty.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Row must be greater than 0.</exception>
        private Cfr21Entry(Type type, string cause, string itemName, string newValue, string oldValue, int? newRow, int? oldRow)
        {
            // Checks run in order type, cause, itemName, newRow, oldRow, and the first failure is
            // the one reported.
            m_type = type;
            if (m_type == Type.None)
            {
                // None is reported with ArgumentNullException even though the argument is not
                // null.
                throw new ArgumentNullException("type");
            }
            // Cause and item name are trimmed, and null counts as blank, so " " is rejected with
            // the same exception as null.
            m_cause = (cause ?? "").Trim();
            if (m_cause.Length == 0)
            {
                throw new ArgumentNullException("cause");
            }
            m_itemName = (itemName ?? "").Trim();
            if (m_itemName.Length == 0)
            {
                throw new ArgumentNullException("itemName");
            }
            // New and old values are never null after construction: a null becomes "", and
            // surrounding whitespace is dropped.
            m_newValue = (newValue ?? "").Trim();

            m_oldValue = (oldValue ?? "").Trim();
            m_newRow = newRow;
            // Rows are one-based; a missing row stays null and is shown as "NA", while 0 or a
            // negative row throws.
            if (m_newRow.HasValue && m_newRow <= 0)
            {
                throw new ArgumentOutOfRangeException("newRow", m_newRow.Value, "Row must be > 0");
            }
            m_oldRow = oldRow;
            if (m_oldRow.HasValue && m_oldRow <= 0)
            {
                throw new ArgumentOutOfRangeException("oldRow", m_oldRow.Value, "Row must be > 0");
            }
        }

        /// <summary>
        /// Ctor that defines that reordering as on causing change in an instance.
        /// </summary>
        /// <param name="itemName">The value of the item term. This value is the symbolic name covering the original value.</param>
        /// <param name="newRow">Actual row of this element.</param>
        /// <param name="oldRow">Original row of an element not yet moved.</param>
        public Cfr21Entry(string itemName, int newRow, int oldRow)
            : this(Type.Modified, CauseMoved, itemName, "", "", newRow, oldRow)
        {
        }

        /// <summary>
        /// Ctor that defines the cause as a main item from the table.
        /// </summary>
        /// <param name="cause">The value of the cause term. This value is the symbolic name ruled by the object model instance of a <see cref="Method"/> data member.</param>
        /// <param name="itemName">The value of the item term. This value is the symbolic name covering the original value.</param>
        /// <param name="newValue">The value of the item after operation.</param>
        /// <param name="oldValue">The value of the item before operation.</param>
        /// <param name="row">The row of this element.</param>
        public Cfr21Entry(string cause, string itemName, string newValue, string oldValue, int row)
            : this(Type.Modified, cause, itemName, newValue, oldValue, row, null)
        {
        }

        /// <summary>
        /// Ctor that defines the cause as a main item from the table.
        /// </summary>
        /// <param name="cause">The value of the cause term. This value is the symbolic name ruled by the object model instance of a <see cref="Method"/> data member.</param>
        /// <param name="itemName">The value of the item term. This value is the symbolic name covering the original value.</param>
        /// <param name="newValue">The value of the item after operation.</param>
        /// <param name="oldValue">The value of the item before operation.</param>
        public Cfr21Entry(string cause, string itemName, string newValue, string oldValue)
            : this(Type.Modified, cause, itemName, newValue, oldValue, null, null)
        {
        }


        /// <summary>
        /// Ctor that defines the cause as a main item from the table.
        /// </summary>
        /// <param name="cause">The value of the cause term. This value is the symbolic name ruled by the object model instance of a <see cref="Method"/> data member.</param>
        /// <param name="itemName">The value of the item term. This value is the symbolic name covering the original value.</param>
        /// <param name="value">The value of the item after operation.</param>
        public Cfr21Entry(string cause, string itemName, string value)
            : this(Type.Modified, cause, itemName,value, null, null, null)
        {
        }

        /// <summary>
        /// Ctor that defines the cause as a main item from the table.
        /// </summary>
        /// <param name="cause">The value of the cause term. This value is the symbolic name ruled by the object model instance of a <see cref="Method"/> data member.</param>
        /// <param name="itemName">The value of the item term. This value is the symbolic name covering the original value.</param>
        public Cfr21Entry(string cause, string itemName)
            : this(Type.Modified, cause, itemName, null, null, null, null)
        {
        }

        /// <summary>
        /// Ctor that defines the cause as a main item from the table.
        /// </summary>
        /// <param name="type">This can be <see cref="Type.Modified"/>, 
        /// <see cref="Type.Missing"/> or <see cref="Type.Invalid"/>.</param>
        /// <param name="cause">The value of the cause term. This value is the symbolic name ruled by the object model instance of a <see cref="Method"/> data member.</param>
        /// <param name="itemName">The value of the item term. This value is the symbolic name covering the original value.</param>
        /// <param name="row">The row of this element.</param>
        public Cfr21Entry(Type type, string cause, string itemName, int row)
            : this(type, cause, itemName, null, null, row, null)
        {
        }

        /// <summary>
        /// Ctor that defines the cause as a main item from the table.
        /// </summary>
        /// <param name="type">This can be <see cref="Type.Modified"/>, 
        /// <see cref="Type.Missing"/> or <see cref="Type.Invalid"/>.</param>
        /// <param name="cause">The value of the cause term. This value is the symbolic name ruled by the object model instance of a <see cref="Method"/> data member.</param>
        /// <param name="itemName">The value of the item term. This value is the symbolic name covering the original value.</param>
        public Cfr21Entry(Type type, string cause, string itemName)
            : this(type, cause, itemName, null, null, null, null)
        {
        }
        #endregion construction


        #region access
        /// <summary>
        /// This is reasons the difference is relevant for.
        /// </summary>
        public Type EntryType
        {
            get { return m_type; }
        }

        /// <summary>
        /// The cause is the reason this item was changed wrt. symbolic operation.
        /// </summary>
        public string Cause
        {
            get { return m_cause; }
        }

        /// <summary>
        /// Symbolic name this <see cref="Cfr21Entry"/> is concered with the entry.
        /// Cfr21 related terms are described in the documentation.
        /// <para>For use in applications it is recommended to access <see cref="ItemNameGui"/>
        /// first and fall back to <see cref="ItemName"/> in case this value is unset.</para>
        /// </summary>
        public string ItemName
        {
            get { return m_itemName; }
        }

        /// <summary>
        /// This is the representation for the <see cref="ItemName"/>.
        /// Suggested reference for displaying, or a very basic default
        /// value in order not to display nothing.
        /// </summary>
        public string ItemNameGui
        {
            // A blank GUI name is stored as null, so reads fall back to ItemName and never return
            // null or empty.
            get { return m_itemNameGui ?? ItemName; }
            set
            {
                var trimmed = (value ?? "").Trim();
                if (trimmed.Length == 0)
                {
                    m_itemNameGui = null;
                }
                else
                {
                    m_itemNameGui = trimmed;
                }
            }
        }

        /// <summary>
        /// The value of the element tampered <i>before</i> operup. The type of expressed as a string
        /// just for adapter reasons to <see cref="Outcome"/>. This facility
        /// is only needed for <see cref="Type"/> = <see cref="Type.Modified"/>. 
        /// Otherwise this value may be null.
        /// <para>Please do not dive in this value to find out anything.
        /// We use for transport a structure of structures of structures. Changes will cause
        /// incompatibilities in future method version!</para>
        /// </summary>
        public string OldValue
        {
            get { return m_oldValue; }
        }

        /// <summary>
        /// The value of the element tampered before operup. The type of expressed as a string
        /// just for adapter reasons to <see cref="Outcome"/>. This facility
        /// is only needed for <see cref="Type"/> = <see cref="Type.Modified"/>. 
        /// Otherwise this value may be null.
        /// <para>Please do not dive in this value to find out anything.
        /// We use for transport a structure of structures of structures. Changes will cause
        ///  incompatibilities in future method version!
        /// Values in the other case depend on the item's type and are meaningless. </para>
        /// </summary>
        public string NewValue
        {
            get { return m_newValue; }
        }

        /// <summary>
        /// Optional argument defining just the row of the object to be fixed <b><i>before</i></b>
        /// a child was deleted.
        /// </summary>
        public int? OldRow
        {
            get { return m_oldRow; }
        }

        /// <summary>
        /// Optional argument defining just the row of the object to be fixed. Usefull for
        /// <i><b>A child was deleted</b></i> <see cref="Type"/> s.
        /// </summary>
        public int? NewRow
        {
            get { return m_newRow; }
        }

        /// <summary>
        /// An array, specific for a column of a table, see <see cref="HdrTable"/>.
        /// </summary>
        public string[] Row
        {
            // Column order is Cause, OldRow, NewRow, ItemName, OldValue, NewValue; Fill and
            // ToString depend on it, so change all three together. Example: a move of row 3 to row
            // 5 gives {"Moved", "3", "5", name, "", ""}.
            get { return new string[] {Cause, OldRow.HasValue ? OldRow.Value.ToString(NumberFormatInfo.InvariantInfo) : "NA", 
                    NewRow.HasValue ? NewRow.Value.ToString(NumberFormatInfo.InvariantInfo) : "NA",
                    ItemName, OldValue, NewValue }; }
        }
        #endregion access

        #region interface
        /// <summary>
        /// This call encapsulates the resolving of the type automatically. This method
        /// offers an adapter to <see cref="HdrTable"/>.
        /// </summary>
        /// <param name="table">The table instance the caller needs to be filled.</param>
        /// <param name="index">Whose single index is used to store this instance.</param>
        public void Fill(string[,] table, int index)
        {
            // The table needs at least six rows in its first dimension and index must be within
            // the second dimension, or IndexOutOfRangeException is thrown; the row order matches
            // Row.
            table[0, index] = Cause;
            table[1, index] = OldRow.HasValue ? OldRow.Value.ToString(NumberFormatInfo.InvariantInfo) : "NA";
            table[2, index] = NewRow.HasValue ? NewRow.Value.ToString(NumberFormatInfo.InvariantInfo) : "NA";
            table[3, index] = ItemName;
            table[4, index] = OldValue;
            table[5, index] = NewValue;
        }

        /// <summary>
        /// Covering stuff.
        /// </summary>
        /// <returns>The string representation of the <see cref="Cfr21Entry"/> instance.</returns>
        public override string ToString()
        {
            // Example output: "Cfr21Entry{Modified;Edited;NA;2;Flow;1;2}". Values are joined
            // unescaped, so a value containing ";" makes the text ambiguous.
            var builder = new StringBuilder();
            // Row builds a new array on each read, so it is read once here.
            var row = Row;
            builder.Append("Cfr21Entry{");
            builder.Append(EntryType);
            builder.Append(";");
            builder.Append(row[0]);
            builder.Append(";");
            builder.Append(row[1]);
            builder.Append(";");
            builder.Append(row[2]);
            builder.Append(";");
            builder.Append(row[3]);
            builder.Append(";");
            builder.Append(row[4]);
            builder.Append(";");
            builder.Append(row[5]);
            builder.Append("}");
            return builder.ToString();
        }
        #endregion interface
    }
}
