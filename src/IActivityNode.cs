using System;
using Brimerel.MethodEditor.Link.Toolbox;

namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Additional design time interface to enable editor gui interface elements
    /// addressing design time needs (primary members). These interface is needed
    /// to allow <see cref="EditorController"/> in building the workspace.
    /// </summary>
    public interface IActivityNode : INode, IDisposable, ICloneable, ISerialization, IDelayedUpdate
    {
        /// <summary>
        /// This event is attached as an eventhandler which is fired when an abstract interface
        /// reports a change. This way the compound's needs are covered inside the
        /// <see cref="Brimerel.MethodEditor.Link.ObjectModel.Templates.AbstractActivityNode"/> and designer gui interface is decoupled from the model.
        /// Recommended implementation is calling <see cref="FireLayoutNeeded"/> at every change.\n
        /// Fired when all had be changed to compound all.
        /// <para>This element makes the library independent from gui interfaces names, it is up
        /// to the gui definition to attach the correct handler.</para>
        /// </summary>
        event EventHandler LayoutNeeded;

        /// <summary>
        /// Clone a prototypal instance.
        /// </summary>
        /// <returns>A new instance of the same type as this.</returns>
        IActivityNode CreateNewInstance();

        /// <summary>
        /// Deep copy for templates.
        /// </summary>
        /// <param name="target">Receives all of Me.</param>
        void CopyTo(IActivityNode target);

        /// <summary>
        /// This is text displayed in the area of the rectangle.
        /// </summary>
        string UserName { get; set; }
        
        /// <summary>
        /// Invoke <see cref="LayoutNeeded"/> for listeners approach.
        /// </summary>
        void FireLayoutNeeded();

        /// <summary>
        /// List of activities that are childen of this action node. Has an event that is fired only for the "add" operation.
        /// <para> For collections which are not displayd within designer should be of type Brimerel.MethodEditor.Link.Toolbox.List and not Brimerel.MethodEditor.Link.Toolbox.SignallingList</para>
        /// <para> For collections which are displayd within designer should be of type Brimerel.MethodEditor.Link.Toolbox.SignallingList</para>
        /// </summary>
        Toolbox.ISignallingList<IActivityNode> Children { get; }

        /// <summary>
        /// List of tables (leafs) that is a child of this action node Has an event that is fired only for the "add" operation.
        /// </summary>
        Toolbox.ISignallingList<INode> Leaves { get; }

        /// <summary>
        /// For <see cref="ObjectModel.Templates.Range"/> operation the draw area is changed to enclose all rectangles which
        /// came from compound all.
        /// </summary>
        IArea CoreBounds { get; }
                        
        /// <summary>
        /// The rectangle in which the element would like to be painted. Useful to pack other parts
        /// into same painting area, default will use this area to mark as mouse focus area
        /// and for mouse positioning.
        /// </summary>
        IArea Bounds { get; }
        
        /// <summary>
        /// Implicit interface call to the node letting it recalculate its bounds.
        /// Call to all children is implicit from the baseclass.
        /// </summary>
        /// <param name="upperLeft">Determines anchor point for layout algorithm</param>
        void Layout(IPosition upperLeft);

        /// <summary>
        /// Point hit test to determine which node of the compound item, if any, is at the same
        /// height of the supplied point. This is indirectly associated with the <see cref="INode.MouseFocus"/>
        /// which redirects drawing to other nodes than actually hit by the mouse.
        /// </summary>
        /// <param name="position">The position to hit.</param>
        /// <returns>The element underneath the proposed position. If nothing found the instance will be null.
        /// The caller should care about the returned type and supported cast interface.  If an instance
        /// is returned the signature must be consistent (same as for first of args).</returns>
        IActivityNode HitTest(IPosition position);

        #region painting
        /// <summary>
        /// This instance paints the actual node when asked.
        /// <para> For default, consider inheriting from <see cref="Brimerel.MethodEditor.Link.ObjectModel.Templates.AbstractActivityNode"/> instead of 
        /// implementing this interface yourself.</para>
        /// </summary>
        IPaintForms Painter { get; }

        /// <summary>
        /// Informational state incorporationg focus stuff.
        /// </summary>
        INodeVisualState State { get; }
        #endregion painting
    }
}
