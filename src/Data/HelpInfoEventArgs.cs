using System;
namespace Brimerel.MethodEditor.Link.Data
{
    /// <summary>
    /// Bounded instances are parameters for an event, used for help info event.
    /// </summary>
    public class HelpInfoEventArgs : EventArgs
    {
        #region construction
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="info">The information taken from invoker details.</param>
        public HelpInfoEventArgs(HelpInfo info)
        {
            // Handled starts false; a handler sets it to true to report that the help request was
            // dealt with. Info is stored without a null check.
            Handled = false;
            Info = info;
        }
        #endregion construction


        #region access
        /// <summary>
        /// Indicates whether the help request has been handled.
        /// </summary>
        public bool Handled { get; set; }
        /// <summary>
        /// The help information of the invoker.
        /// </summary>
        public HelpInfo Info { get; private set; }
        #endregion access
    }
}
