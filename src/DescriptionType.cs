namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Interpretation of values ranges for an instance implementing <see cref="INode"/>.
    /// </summary>
    public enum DescriptionType
    {
        /// <summary>
        /// Designed for Gantt Diagrams.
        /// </summary>
        ForGantt = 0,
        /// <summary>
        /// Designed for status bar.
        /// </summary>
        Short,
        /// <summary>
        /// Designed for tool tips.
        /// </summary>
        Comprehensive,
        /// <summary>
        /// Designed for tool tips during drag and drop.
        /// </summary>
        ForDragging,
        /// <summary>
        /// Designed for CFR 21 change entries.
        /// </summary>
        Cfr21
    }
}
