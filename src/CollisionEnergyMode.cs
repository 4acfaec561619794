using System;
namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Enumerate detailed collision energy mode.
    /// </summary>
    [Flags]
    public enum CollisionEnergyMode
    {
        /// <summary>
        /// Indicates normalized collision energy is used.
        /// Normalized CE = CE+Type.
        /// </summary>
        Normalized = 0x1,
        /// <summary>
        /// Indicates Absolute collision energy is used.
        /// </summary>
        Absolute = 0x2
    }
}
