using System;
namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Encapsulating the important part of using this facility with the using construct.
    /// </summary>
    public interface IDelayedUpdate
    {
        /// <summary>
        /// Derived classes implementing this interface must give a value here.
        /// For a better understanding see <see cref="EditorController"/>.
        /// Basically this call will cause a flood of events which can cause the
        /// gui not to respond as the casual user expects. This constructs is used
        /// to suggest to the gui that updates should be deferred until all updates are
        /// suppressed which summarizes all needed updates.
        /// <para>It is both allowed to request this multiple times and to call
        /// <see cref="IDisposable.Dispose"/> implicityly with nothing registered but
        /// them nulling this query is not implemented.</para>
        /// </summary>
        /// <returns>An <see cref="IDisposable"/> operator for the using construct.</returns>
        IDisposable GetDelayedUpdate();
    }
}
