using System;
using System.Windows.Input;
using System.Windows.Forms;
namespace Brimerel.MethodEditor.Link.Toolbox
{
    /// <summary>
    /// Extended eventArgs covering key actions only.
    /// Extension allows direct compare for information
    /// needed for events, not relevant here (eg. key pressed)
    /// </summary>
    public abstract class KeyActionFormsEventArgs : System.Windows.Forms.KeyEventArgs
    {
        #region construction
        /// <summary>
        /// Creates the event arguments for the given key data.
        /// </summary>
        /// <param name="keyData">The key data of the event.</param>
        protected KeyActionFormsEventArgs(Keys keyData)
            : base(keyData)
        {
        }
        #endregion construction


        #region access
        /// <summary>
        /// Eventtype.
        /// </summary>
        public enum KeyAction 
        {
            /// <summary>
            /// The key is released
            /// </summary>
            Up,
            
            /// <summary>
            /// The key is pressed
            /// </summary>
            Down,

            /// <summary>
            /// The keyboard has entered the control
            /// </summary>
            Enter,

            /// <summary>
            /// The keyboard had left the control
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
        public abstract KeyAction Action { get; }
        #endregion access
    }
}
