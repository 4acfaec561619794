using System;
using System.Windows.Forms;
using System.Windows.Input;
namespace Brimerel.MethodEditor.Link.Toolbox
{
    /// <summary>
    /// Extended eventArgs covering mouse actions only.
    /// Extension allows direct compare for information
    /// needed for events, not relevant here (eg. button pressed)
    /// </summary>
    public abstract class MouseActionFormsEventArgs : System.Windows.Forms.MouseEventArgs
    {
        #region construction
        /// <summary>
        /// Creates the mouse event arguments, rounding the position to whole pixels.
        /// </summary>
        /// <param name="button">The mouse button of the event.</param>
        /// <param name="clicks">Amount of clicks in case of clicked events.</param>
        /// <param name="position">The event's mouse position</param>
        /// <param name="delta">Wheeling count.</param>
        protected MouseActionFormsEventArgs(MouseButtons button, int clicks, IPosition position, int delta)
            : base(button, clicks, (int)Math.Round(position.X), (int)Math.Round(position.Y), delta)
        {
        }
        #endregion construction


        #region access
        /// <summary>
        /// Mouse state information.
        /// </summary>
        public enum ButtonAction
        {
            /// <summary>
            /// The mouse button is released
            /// </summary>
            Up, 

            /// <summary>
            /// The mouse button is pressed
            /// </summary>
            Down, 

            /// <summary>
            /// A mouse move has happend
            /// </summary>
            Move, 

            /// <summary>
            /// The wheel has changed its state
            /// </summary>
            Wheeling, 

            /// <summary>
            /// A click has happened
            /// </summary>
            Clicked, 

            /// <summary>
            /// A double click has happend
            /// </summary>
            DoubleClicked, 

            /// <summary>
            /// The mouse has entered the control
            /// </summary>
            Enter, 

            /// <summary>
            /// The mouse has left the control
            /// </summary>
            Leave 
        };

        /// <summary>
        /// Additional informational value appears as property
        /// to allow detecting keys like ctrl, shift, etc. (not possible with menu side)
        /// </summary>
        public abstract ModifierKeys KeysPressed { get; }

        /// <summary>
        /// Which event type fired.
        /// </summary>
        public abstract ButtonAction Action { get; }
        #endregion access
    }
}
