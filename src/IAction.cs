namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Generic interface for instances implementing "method" semantics.
    /// </summary>
    public interface IAction : IActivityNode
    {
        /// <summary>
        /// Tests whether mouse focus above a control will cause a link
        /// from the actual item instance to that control.
        /// </summary>
        /// <param name="parentCandidate">The instance the mouse is above.</param>
        /// <returns>A value indicating whether linking both elements is allowed.</returns>
        /// <exception cref="InvalidCastException">parentCandidate doesn't implement <see cref="IAction"/></exception>
        bool CanLinkTo(IAction parentCandidate);

        /// <summary>
        /// Impliciit hierarchy operation where the item becomes a child element of the other.
        /// Sets the parent to argument.
        /// </summary>
        /// <param name="parentCandidate">The instance to become a parent</param>
        void LinkTo(IAction parentCandidate);

        /// <summary>
        /// Implicit hierarchy test whether an orphan may become a child of this instance.
        /// </summary>
        /// <param name="orphan">Candidate to become child.</param>
        /// <returns>Indicates whether orphan is to become a child.</returns>
        /// <exception cref="InvalidCastException">orphan doesn't implement <see cref="IAction"/></exception>
        bool Accepts(INode orphan);

        /// <summary>
        /// Refers to the parent instance.
        /// </summary>
        IAction Parent { get; set; }
        
        /// <summary>
        /// Child collection for this instance, may be empty but not null. Compound masters
        /// use another collection to store the sequens runs, compound base implements <see cref="ICompoundMaster"/>.
        /// </summary>
        Toolbox.ISignallingList<IAction> Children { get; }

        /// <summary>
        /// If which is the compound base this can be set to that object in which case this
        /// object becomes a member.
        /// </summary>
        ICompoundMaster CompoundMaster { get; set; }
    }
}
