/*
 * Checks the event-argument types that a host and a plug-in exchange. The audit-entry and
 * help-request arguments are raised through private events, as a host would raise them. The
 * abstract mouse, key, move and axis-find arguments get minimal host subclasses whose overrides
 * return fixed values. The base classes hold the data passed to their constructors, and the
 * subclasses supply the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Input;
using Brimerel.MethodEditor.Link.Data;
using Brimerel.MethodEditor.Link.Toolbox;
using Brimerel.MethodEditor.Link.Toolbox.Axis;
using Xunit;

namespace Brimerel.MethodEditor.Link.Tests
{
    public class EventArgsTests
    {
        private event EventHandler<Cfr21EntryArgs> Cfr21Changed;
        private event EventHandler<HelpInfoEventArgs> HelpRequest;

        [Fact]
        public void HandlerReadsTheAuditEntryRaised()
        {
            var entry = new Cfr21Entry(Cfr21Entry.CauseEdited, "Flow", "2", "1");
            Cfr21Entry received = null;
            Cfr21Changed += (sender, e) => received = e.Entry;

            Cfr21Changed(this, new Cfr21EntryArgs(entry));

            // The handler receives the very entry instance that was raised, and a null entry is
            // refused with parameter name cfr21.
            Assert.Same(entry, received);
            Assert.Equal("cfr21", Assert.Throws<ArgumentNullException>(() => new Cfr21EntryArgs(null)).ParamName);
        }

        [Fact]
        public void HelpRequestCarriesInfoAndHandlerMarksItHandled()
        {
            var info = new HelpInfo { ContextType = HelpInfo.Context.Window, CtrlId = 7, MousePos = new Point(3, 4) };
            var args = new HelpInfoEventArgs(info);
            Assert.False(args.Handled);
            // Handled starts false. The handler sets it only because CtrlId matches, and the flag
            // reaches the raiser through the same args object.
            HelpRequest += (sender, e) => e.Handled = e.Info.CtrlId == 7;

            HelpRequest(this, args);

            Assert.True(args.Handled);
            Assert.Equal(new Point(3, 4), args.Info.MousePos);
        }

        [Fact]
        public void HostSubclassesCarryInputData()
        {
            var mouse = new HostMouseArgs(MouseButtons.Right, 2, new HostPosition(10.4m, 20.6m), 120);
            // HostPosition's Round and ToPointF throw, so Location must come from X and Y in the
            // base class: 10.4 and 20.6 round to (10, 21).
            Assert.Equal(new Point(10, 21), mouse.Location);
            Assert.Equal(MouseButtons.Right, mouse.Button);
            Assert.Equal(2, mouse.Clicks);
            Assert.Equal(120, mouse.Delta);
            Assert.Equal(ModifierKeys.Control, mouse.KeysPressed);
            Assert.Equal(MouseActionFormsEventArgs.ButtonAction.DoubleClicked, mouse.Action);

            // As with Windows Forms key data, Keys.Shift | Keys.A splits into KeyCode A with Shift
            // set. KeysPressed and Action come from the overrides.
            var key = new HostKeyArgs(Keys.Shift | Keys.A);
            Assert.Equal(Keys.A, key.KeyCode);
            Assert.True(key.Shift);
            Assert.Equal(ModifierKeys.Shift, key.KeysPressed);
            Assert.Equal(KeyActionFormsEventArgs.KeyAction.Down, key.Action);

            // The objects are assigned to their base types so that the abstract members are read
            // through those types.
            MovedEventArgs moved = new HostMovedArgs();
            Assert.Equal(1.5m, moved.ShiftX);
            AxisPresenterFindEventArgs find = new HostFindArgs();
            Assert.Equal(AxisOrientation.Vertical, find.Orientation);
            Assert.Null(find.Presenter);
        }

        /// <summary>
        /// A minimal IPosition for the mouse arguments. The typed Clone also serves ICloneable, and
        /// Round and ToPointF throw.
        /// </summary>
        private sealed class HostPosition : IPosition
        {
            public HostPosition(decimal x, decimal y) { X = x; Y = y; }
            public decimal X { get; set; }
            public decimal Y { get; set; }
            public IPosition Clone() { return new HostPosition(X, Y); }
            object ICloneable.Clone() { return Clone(); }
            public Point Round() { throw new NotSupportedException(); }
            public PointF ToPointF() { throw new NotSupportedException(); }
        }

        private sealed class HostMouseArgs : MouseActionFormsEventArgs
        {
            public HostMouseArgs(MouseButtons button, int clicks, IPosition position, int delta)
                : base(button, clicks, position, delta) { }
            public override ModifierKeys KeysPressed { get { return ModifierKeys.Control; } }
            public override ButtonAction Action { get { return ButtonAction.DoubleClicked; } }
        }

        private sealed class HostKeyArgs : KeyActionFormsEventArgs
        {
            public HostKeyArgs(Keys keyData) : base(keyData) { }
            public override ModifierKeys KeysPressed { get { return ModifierKeys.Shift; } }
            public override KeyAction Action { get { return KeyAction.Down; } }
        }

        private sealed class HostMovedArgs : MovedEventArgs
        {
            public override decimal ShiftX { get { return 1.5m; } }
            public override decimal ShiftY { get { return 0m; } }
        }

        private sealed class HostFindArgs : AxisPresenterFindEventArgs
        {
            public override AxisOrientation Orientation { get { return AxisOrientation.Vertical; } }
            public override IAxisPresenter Presenter { get; set; }
        }
    }
}
