/*
 * Declares how a provider exposes its factories. Each factory has a name, lists node descriptions
 * with an icon, template type and visibility flag, and is handed a toolbox.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Brimerel.MethodEditor.Link.Data;
using Brimerel.MethodEditor.Link.PropertyGrids;
using Brimerel.MethodEditor.Link.Toolbox;

namespace Brimerel.MethodEditor.Link.Management
{
	public interface IFactory
	{
		string Name { get; }
		IList<Brimerel.MethodEditor.Link.Management.INodeInfo> GetNodes();
		/// <summary>
		/// Write-only: the factory receives the toolbox, but callers cannot read it back through
		/// this interface.
		/// </summary>
		Brimerel.MethodEditor.Link.Toolbox.IToolbox Toolbox { set; }
	}

	public interface INodeInfo
	{
		IActivityNode Node { get; }
		string Name { get; }
		string Description { get; }
		System.Drawing.Icon Icon { get; }
		string[] TemplateType { get; }
		bool Visible { get; }
	}

	public interface IFactoryProvider
	{
		IList<IFactory> MethodEditorFactories { get; }
	}
}
