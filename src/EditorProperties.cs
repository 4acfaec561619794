using System;
namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Enumerates detailed configuration of the editor regarding the
    /// existence of EditorProeprties.
    /// </summary>
    [Flags]
    public enum EditorProperties
    {
        /// <summary>
        /// Default value.
        /// </summary>
        ChromatogramMassRangeLikeQualBrowser = 0x1,
        /// <summary>
        /// Default value.
        /// </summary>
        TablesFilledWithZeros = 0x2,
        /// <summary>
        /// Default value.
        /// </summary>
        AllowUserTemplates = 0x4,
        /// <summary>
        /// Default value.
        /// </summary>
        AllowUserTemplatesInGroups = 0x8,
       
    }
}
