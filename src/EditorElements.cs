using System;
namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// Enumerates detailed configuration of the editor regarding the
    /// existence of treeeview elements.
    /// </summary>
    [Flags]
    public enum EditorElements
    {
        /// <summary>
        /// The text summary at the top of the Editor.
        /// </summary>
        Summary = 1,
        /// <summary>
        /// The properties of the entry in tree view, always plugged without splitter.
        /// </summary>
        PropertiesMethod = 2,
        /// <summary>
        /// The properties of a selected instance in the workspace in a splitter.
        /// </summary>
        PropertiesSelection = 4,
        /// <summary>
        /// The complete set of properties:
        /// <list type="bullet">
        /// <item>
        /// <term><see cref="PropertiesMethod"/></term> 
        /// <description>always the topmost item in the treeview.</description>
        /// </item>
        /// <item>
        /// <term><see cref="PropertiesSelection"/></term>  
        /// <description>always a property of the method. However this facility is set if an instance within the workspace
        /// is selected.</description>
        /// </item>
        /// </list>
        /// </summary>
        Properties = PropertiesMethod | PropertiesSelection,
        /// <summary>
        /// The searchable data presented as tree.
        /// </summary>
        Sketch = 8,
        /// <summary>
        /// The list of available tools.
        /// </summary>
        Tools = 0x10,
        /// <summary>
        /// The templates, all of it.
        /// </summary>
        Templates = 0x20,
        /// <summary>
        /// This facility covers the shipped object models, since version 1.6. The
        /// other model components are users domain.
        /// </summary>
        TemplatesSystem = 0x800000,
        /// <summary>
        /// The completely user editable templates.
        /// </summary>
        TemplatesUser = 0x40,
        /// <summary>
        /// The recently created or used templates.
        /// </summary>
        TemplatesRecently = 0x80,
        /// <summary>
        /// The chromatogram configuration.
        /// </summary>
        Chromatogram = 0x100,
        /// <summary>
        /// The Scan groups.
        /// </summary>
        ScanGroups = 0x200,
        /// <summary>
        /// The tunefiles.
        /// </summary>
        Tunefiles = 0x400,
        /// <summary>
        /// Editor hardware options for contactclosure.
        /// </summary>
        ContactClosure = 0x800,
        /// <summary>
        /// Editor hardware options for <a href="http://en.wikipedia.org/wiki/Syringe">Syringe</a>.
        /// </summary>
        Syringe = 0x1000,
        /// <summary>
        /// Editor hardware auxilliaries options for valve A.
        /// </summary>
        ValveA = 0x2000,
        /// <summary>
        /// Editor hardware auxilliaries options for valve B.
        /// </summary>
        ValveB = 0x4000,
        /// <summary>
        /// This enables Editors for any external hardware for the system,
        /// including TermalSystems, ContactClosure, Syringe, Valves A/B, etc.
        /// </summary>
        ExternalHardware = Syringe | ContactClosure | ValveA | ValveB,
        /// <summary>
        /// The scan settings, all.
        /// </summary>
        LockMasses = 0x8000,
        /// <summary>
        /// The scan settings, inclusion.
        /// </summary>
        Inclusion = 0x10000,
        /// <summary>
        /// The scan settings, exclusion.
        /// </summary>
        Exclusion = 0x20000,
        /// <summary>
        /// The scan settings, neutral loss.
        /// </summary>
        NeutralLoss = 0x40000,
        /// <summary>
        /// Tags do not have a direct interpretation. However this facility
        /// allows defining tags to sort in trees of the planned future.
        /// </summary>
        Tags = 0x100000,
        /// <summary>
        /// All list items for user enabled reordering.
        /// </summary>
        Lists = 
            LockMasses | Inclusion | Exclusion | NeutralLoss | Tags,
        /// <summary>
        /// Provides very low level element for conversion from instrument
        /// views to Editor and vice versa.
        /// </summary>
        EditingTemplates = 0x400000
    }
}
