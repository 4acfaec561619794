using System;
using System.Drawing;
using System.Linq;
using Brimerel.MethodEditor.Link.Toolbox;

namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Access to the various functions needed to create or update a gantt element
    /// from a data instance. Gantt inteface is disjunct from the method instance;
    /// implementing this interface it is reasonable to look at all other interfaces
    /// first (EditorController,Direct.. etc.)
    /// </summary>
    public interface IGanttItem
    {
        
        /// <summary>
        /// Provides interval of this data instance.
        /// </summary>
        IRange Runtime { get; }

        /// <summary>
        /// Provides the fill color.
        /// </summary>
        Color FillColor { get; }

        /// <summary>
        /// Provide the text color.
        /// </summary>
        Color TextColor { get; }

        /// <summary>
        /// The text to be displayed besides the range information. 
        /// (There is a delicite differentiation between units.)
        /// </summary>
        string GanttDescription { get; }

        /// <summary>
        /// Informs the gantt that refresh neets to be done.
        /// </summary>
        event EventHandler RefreshNeeded;
    }
}
