using System;
namespace Brimerel.MethodEditor.Link.Toolbox.Axis
{
    /// <summary>
    /// Abstract event arguments retieved while searching for an <see cref="IAxisPresenter">AxisPresenter</see>.
    /// The delegates register their source and only last registration wins. This
    /// mechanism allows in easy way making Axes override themselves without working with
    /// replacements.
    /// </summary>
    public abstract class AxisPresenterFindEventArgs : EventArgs
    {
        #region access
        /// <summary>
        /// The orientation of the desired axis presenter.
        /// </summary>
        public abstract AxisOrientation Orientation { get; }

        /// <summary>
        /// The putative presenter for this <see cref="Orientation"/>, element may be null, if so found.
        /// Last delegate calling sets/resets the element found, regardless if someone ansered that request
        /// of searching.
        /// Never set this YOUR SELF. This property is used by the library independent events of this pair.
        /// </summary>
        public abstract IAxisPresenter Presenter { get; set; }
        #endregion access
    }
}
