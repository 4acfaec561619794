/*
 * Declares the toolbox contracts for geometry, painting and change tracking. Positions, spans,
 * ranges and areas use decimal coordinates and convert to float, double and drawing types. The
 * file also covers a close-request handshake between an editor and its host, and a list that
 * reports several kinds of change in one event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Brimerel.MethodEditor.Link.Data;
using Brimerel.MethodEditor.Link.PropertyGrids;

namespace Brimerel.MethodEditor.Link.Toolbox
{
	public enum Arrangement
	{
		None,
		CenterInColumn,
		CenterInRow
	}

	/// <summary>
	/// Eight values, each naming two directions; UpRight and RightUp are distinct members, so the
	/// order of the pair tells them apart.
	/// </summary>
	public enum Direction
	{
		UpRight,
		UpLeft,
		RightUp,
		RightDown,
		DownLeft,
		DownRight,
		LeftUp,
		LeftDown
	}

	/// <summary>
	/// Exposes one rectangle through several overlapping views: positions, per-axis ranges, a span,
	/// X/Y/Width/Height and read-only edges. Moved is a separate event from the Changed event
	/// inherited through IChanged.
	/// </summary>
	public interface IArea : ICloneable, IChanged
	{
		event EventHandler<MovedEventArgs> Moved;
		/// <summary>
		/// Hides ICloneable.Clone with a typed member so callers get an IArea without casting;
		/// IPosition and ISpan follow the same pattern.
		/// </summary>
		new IArea Clone();
		IPosition Start { get; set; }
		IPosition Location { get; set; }
		IPosition End { get; set; }
		IRange RangeX { get; set; }
		IRange RangeY { get; set; }
		ISpan Span { get; set; }
		decimal X { get; set; }
		decimal Y { get; set; }
		decimal Height { get; set; }
		decimal Width { get; set; }
		decimal Top { get; }
		decimal Left { get; }
		decimal Bottom { get; }
		decimal Right { get; }
		bool Regular { get; }
		bool IsEmpty { get; }
		bool Equals(IArea other);
		void Inflate(decimal x, decimal y);
		void Inflate(double x, double y);
		void Move(decimal x, decimal y);
		void Offset(decimal x, decimal y);
		void Normalize();
		IArea Delta(decimal topDelta, decimal leftDelta, decimal bottomDelta, decimal rightDelta);
		IArea AutoIncrement(ISpan trigger, decimal topDelta, decimal leftDelta, decimal bottomDelta, decimal rightDelta);
		bool Contains(IPosition position);
		bool Contains(IArea area);
		IArea Intersect(IArea area);
		bool IntersectsWith(IArea area);
		IArea Union(IArea area);
		Rectangle ToRectangle();
		RectangleF ToRectangeF();
		System.Windows.Rect ToRect();
	}

	/// <summary>
	/// Host is write-only: the host injects itself so the implementer can call RequestClose on it.
	/// Save reports its outcome as a bool.
	/// </summary>
	public interface ICloseRequest
	{
		bool Modified { get; }
		event EventHandler ContentChanged;
		IClosingHost Host { set; }
		bool Save();
		void FocusLost();
	}

	public interface ICloseRequestControl : ICloseRequest
	{
		System.Windows.Forms.Control View { get; }
	}

	public interface IClosingHost
	{
		void RequestClose();
	}

	/// <summary>
	/// Keys handlers by a string name; Fire takes the same name that was used in Register and
	/// Unregister.
	/// </summary>
	public interface IDelayedUpdateAdapter : IDelayedUpdate
	{
		void Register(string name, EventHandler eh);
		void Unregister(string name, EventHandler eh);
		void Fire(string name);
	}

	public interface IFrameworkElement
	{
		INode Presenter { get; set; }
		object View { get; set; }
		object GetDefaultView();
	}

	public interface IImageManager
	{
		void Initialize(Image sourceImage);
		Image SourceImage { get; }
		ISpan SourceSize { get; }
		Image Get(ActivityNodeState state, ISpan size);
	}

	/// <summary>
	/// Set accepts another core value, a UI-side IUiNumberWithUnit, or a raw number and unit.
	/// NumberF and NumberD are read-only float and double views of the decimal Number.
	/// </summary>
	public interface INumberWithUnit : IChanged, IEquatable<INumberWithUnit>
	{
		void Set(INumberWithUnit reference);
		void Set(IUiNumberWithUnit reference);
		void Set(decimal number, string unit);
		decimal Number { get; set; }
		string Unit { get; set; }
		float NumberF { get; }
		double NumberD { get; }
	}

	public interface IPaintToolboxForms
	{
		float FramePenWidth { get; }
		float FeedbackBorder { get; }
		Font Smaller { get; }
		Font Small { get; }
		Font Standard { get; }
		IArea Center(IImageManager manager, IArea position);
		Color Gamma(Color c, double value);
		ISpan SizeOf(string text, Font font, Graphics g, ISpan layoutArea, out bool fits);
		ISpan SizeOf(string text, Font font, Graphics g);
		void Draw(string text, Font font, Graphics g, IArea layoutArea, decimal scale, Color color, StringAlignment halign, StringAlignment valign);
		decimal RadiusFor(IArea r);
		void Badge(Graphics g, IArea rect, Color border, Color interior, decimal scale, ActivityNodeState state, Region region);
		Bitmap CreateStandardIcon(string text, ISpan outerSize, Color border, Color fill, Color textColor);
	}

	public interface IPosition : ICloneable
	{
		new IPosition Clone();
		decimal X { get; set; }
		decimal Y { get; set; }
		Point Round();
		PointF ToPointF();
	}

	/// <summary>
	/// Stores Start and End as decimals and gives each derived quantity read-only float and double
	/// mirrors. Encloses and Contains are declared for both decimal and double arguments.
	/// </summary>
	public interface IRange : IChanged, IEquatable<IRange>
	{
		void Set(IRange reference);
		void Set(IUiRange reference);
		void Set(decimal start, decimal end);
		void Set(double start, double end);
		decimal Start { get; set; }
		decimal End { get; set; }
		decimal Width { get; }
		decimal Height { get; }
		decimal Center { get; }
		bool Encloses(decimal value);
		bool Contains(decimal value);
		float StartF { get; }
		float EndF { get; }
		float WidthF { get; }
		float HeightF { get; }
		float CenterF { get; }
		double StartD { get; }
		double EndD { get; }
		double WidthD { get; }
		double HeightD { get; }
		double CenterD { get; }
		bool Encloses(double value);
		bool Contains(double value);
		IRange CenterRange { get; }
		bool Exists { get; }
		IRange Intersection(IRange other);
		IRange Union(IRange other);
		bool IntersectsWith(IRange other);
		IRange Reverse();
		IRange Gap(IRange other);
		void Inflate(decimal value);
	}

	/// <summary>
	/// Groups one notification into four lists, so a single event can report added, removed,
	/// updated and reordered items together.
	/// </summary>
	public interface ISignallingListEventArgs<T>
	{
		IList<T> Added { get; }
		IList<T> Removed { get; }
		IList<T> Updated { get; }
		IList<T> Reordered { get; }
	}

	/// <summary>
	/// The range methods add, remove or insert many items in one call. ToType&lt;U&gt; requires U
	/// to be a reference type.
	/// </summary>
	public interface ISignallingList<T> : IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable, IDelayedUpdate
	{
		event SignallingListEventHandler<T> Changed;
		ISignallingList<U> ToType<U>() where U : class;
		void AddRange(IEnumerable<T> items);
		void RemoveRange(IEnumerable<T> items);
		void InsertRangeAt(IEnumerable<T> items, int position);
		void Rearrange(int[] indices);
	}

	public interface ISpan : ICloneable
	{
		new ISpan Clone();
		decimal Width { get; set; }
		decimal Height { get; set; }
		Size Round();
		SizeF ToSizeF();
	}
}
