namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Flags indicating the state which is used for painting the node.
    /// </summary>
    public enum ActivityNodeState
    {
        /// <summary>
        /// No focus present.
        /// </summary>
        Normal = 0,
        /// <summary>
        /// The element is selected.
        /// </summary>
        Selected,
        /// <summary>
        /// The mouse is hovering the element.
        /// </summary>
        Hovered,
        /// <summary>
        /// The element is selected and the mouse focus is over it as well.
        /// </summary>
        SelectedHovered,
        /// <summary>
        /// This is the first of the compound states. <see cref="ICompoundMaster"/> is
        /// implemented to inherit the collapsed property.
        /// </summary>
        Compound,
        /// <summary>
        /// A compound range selected is selected
        /// </summary>
        CompoundSelected,
        /// <summary>
        /// The mouse is hovering the element.
        /// </summary>
        CompoundHovered,
        /// <summary>
        /// The element is selected and the mouse focus is over it as well.
        /// </summary>
        CompoundSelectedHovered,
        /// <summary>
        /// This is the count
        /// </summary>
        Count
    };
}
