using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Brimerel.MethodEditor.Link.Data;
using Brimerel.MethodEditor.Link.Toolbox;
using Brimerel.MethodEditor.Link.Toolbox.Serialization;
using Brimerel.MethodEditor.Link.Management;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
	public interface IParentNode
	{
		object Node { get; }
	}

	/// <summary>
	/// Mainly for helping out with application <see cref="ShowIf"/>.
	/// </summary>
	public interface IPropertyLinkHelper
	{
		IPropertyLinkHelper Parent { get; }
		IParentNode PropertyContent { get; }
		IList<IPropertyLinkHelper> Children { get; }
	}

	/// <summary>
	/// Low and High are the UI values, and LowCore and HighCore are the stored values. Setting one
	/// pair is not guaranteed to leave the other untouched.
	/// </summary>
	public interface IUiRange : IEquatable<IUiRange>
	{
		decimal Low { get; set; }
		decimal High { get; set; }
		decimal LowCore { get; set; }
		decimal HighCore { get; set; }
		int FractionalDigits { get; }
		IList<IUnit> Units { get; }
		IList<IValueReplacement> GetValueNames(RangeEditBox target);
		IList<IRangeReplacement> GetRangeNames();
		bool ShowCenterWidth { get; }
		/// <summary>
		/// The limits depend on which edit box is being edited, so the minimum and maximum for
		/// Width can differ from those for Minimum.
		/// </summary>
		void GetMinimumMaximum(out decimal minimum, out decimal maximum, RangeEditBox target);
		void GetMinimumIncrement(out Nullable<decimal> minimumIncrement, RangeEditBox target);
		/// <summary>
		/// Both bounds are passed by ref, so Check may correct them. The source box tells which
		/// bound the user changed.
		/// </summary>
		void Check(ref decimal low, ref decimal high, RangeEditBox source);
		IUiRange CreateFrom(decimal low, decimal high);
		IUiRange CreateFrom(Toolbox.IRange range);
	}

	public enum RangeEditBox
	{
		Minimum,
		Maximum,
		Center,
		Width
	}

	public enum ShowIfComparison
	{
		EqualTo,
		NotEqualTo,
		SmallerThan,
		SmallerThanOrEqualTo,
		BiggerThan,
		BiggerThanOrEqualTo
	}

	public interface IRangeReplacement
	{
		string Name { get; }
		StringComparison NameComparer { get; }

		decimal Start { get; }
		decimal End { get; }

		/// <summary>
		/// Tells whether the replacement must match the width of the range as well as its position.
		/// </summary>
		bool MatchDistance { get; }
	}

	public interface IValueReplacement : IUnit, IFactor
	{
		bool IsAbsoluteValue { get; }
	}

	public interface IUiNumberWithUnit
	{
		decimal Number { get; set; }
		decimal NumberCore { get; set; }
		string Unit { get; set; }

		IEnumerable<IUiNumberWithUnitDefinition> UnitDefinitions { get; }
		IEnumerable<string> PreferredUnits { get; }
		bool TryGetUnitDefinition(string unit, out IUiNumberWithUnitDefinition definition);

		/// <summary>
		/// The number is passed by ref and may be clamped or corrected for the given unit. The bool
		/// reports whether the number was acceptable.
		/// </summary>
		bool Check(ref decimal number, string unit);
		/// <summary>
		/// Converts the number in place from sourceUnit to targetUnit. It returns false when no
		/// translation exists, and then the number should not be used.
		/// </summary>
		bool TryTranslate(ref decimal number, string targetUnit, string sourceUnit);
		bool TryTranslate(string targetUnit);

		IUiNumberWithUnit CreateFrom(decimal number, string unit);
		IUiNumberWithUnit CreateFrom(INumberWithUnit numberWithUnit);
		IList<INumberWithUnit> Defaults { get; }
	}

	public interface IUiNumberWithUnitDefinition
	{
		string Name { get; }
		decimal Increment { get; }
		decimal MinimumIncrement { get; }
		int FractionalDigits { get; }
		decimal Minimum { get; }
		decimal Maximum { get; }
		IList<IValueReplacement> Substitutes { get; }
		IList<IFactor> Translations { get; }
		string Format { get; }
		string Description { get; set; }
		/// <summary>
		///		Where to search for the part where the number part ends and the unit part begins.
		///	</summary>
		string Delimiter { get; }
		/// <summary>
		///		Whether to put this unit before the number.
		///	</summary>
		bool IsUnitPrefix { get; }
		/// <summary>
		///		Whether the unit should be upper case or lower case. UI-use only since the UI might use another capitalization than the core.
		///	</summary>
		Nullable<bool> UppercaseUnit { get; }
	}
}
