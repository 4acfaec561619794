using System;
namespace Brimerel.MethodEditor.Link.Toolbox
{
    /// <summary>
    /// Base classe for relative moving events. Seperated from
    /// <see cref="Axis.AxisMovedEventArgs"/> because Axis and
    /// Toolbox are completely independent packages.
    /// <para>(Moving event has a 2D interface because it is relevant both for Axes and Rasters.</para>
    /// </summary>
    public abstract class MovedEventArgs : EventArgs
    {
        #region access
        /// <summary>
        /// X-Shift only, means cursor position cancels out.
        /// </summary>
        public abstract decimal ShiftX { get; }

        /// <summary>
        /// Y-Shift only, means cursor position cancels out.
        /// </summary>
        public abstract decimal ShiftY { get; }
        #endregion access
    }
}
