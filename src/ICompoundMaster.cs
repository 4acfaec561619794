using Brimerel.MethodEditor.Link.Toolbox;

namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// The compound master is the part of all compound operation that is the
    /// base of a compound. All children will inherit the loop range properties
    /// from this base.
    /// </summary>
    public interface ICompoundMaster : IAction
    {
        /// <summary>
        /// This list is independent from the children, means the compoundmaster's
        /// functions can be used by master and members equally.
        /// </summary>
        ISignallingList<IAction> CompoundChildren { get; }

        /// <summary>
        /// Compound master can decide whether it is collapsed or not.
        /// If collapsed node covers all children.
        /// </summary>
        bool Expanded { get; set; }

        /// <summary>
        /// Test function for collapsing, useful if there are reasons against this, especially
        /// from the compound base.
        /// </summary>
        /// <returns>True if collapsing allowed.</returns>
        bool CanCollapse();

        /// <summary>
        /// Test function for expanding, useful if there are reasons against this.
        /// </summary>
        /// <returns>True if expanding allowed.</returns>
        bool CanExpand();

        /// <summary>
        /// Plug the ranges under the compoundbase node.
        /// </summary>
        /// <param name="orphan">Initially unplugged instance</param>
        /// <returns>True if orphan now is a member of the children of "this".</returns>
        bool AcceptsInCompound(IAction orphan);
    }
}
