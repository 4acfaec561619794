using System;
using System.Collections.Generic;
using System.Linq;
using Brimerel.MethodEditor.Link.Data;
using Brimerel.MethodEditor.Link.Toolbox;
namespace Brimerel.MethodEditor.Link
{
    /// <summary>
    /// This introduces the editor's interface to a method content.\n
    /// Compared to the design time interface there is some more access to the models.
    /// This interface is not created by construction in constructor
    /// parameters but by loading (i.e. existing objects are set to an access,
    /// they are not created for)
    /// </summary>
    public interface IDirectMethodAccess
    {
        /// <summary>
        /// This covers the complete method manipulation.
        /// Exceptions are always caught by the <see cref="EditorController"/>.
        /// When an exception is passed to the editor than this is a fault as well.
        /// </summary>
        /// <param name="xmlContent">The method as an XML string (<b>default</b> method).</param>
        /// <param name="resetModifications">Clears out the differences log, stored in
        /// <see cref="IDirectMethodAccess.Modifications"/>.</param>
        /// <param name="resetCfr21State">Indicates whether the user should be informed
        /// (<i>resetCfr21State = false</i>) that there was a change when method is loaded
        /// with inconsistencies (see <see cref="EditorController.Load(string, bool, bool)">
        /// EditorController.Load</see>). This property has only a meaning in case loading
        /// a file.</param>
        /// <param name="treatContentAsFile">The method interpretes <i>xmlContent</i>
        /// as a file to load from or just as an XML file (default).</param>
        /// <exception cref="ComplianceException">
        /// This covers a lot of cases:\n
        /// The first numeric to the <see cref="ComplianceException"/> word interprets:\n
        /// <i>1xx</i>: There are exchange inconsistencies reported (unreleated to consistency\n
        /// violations).\n
        /// <i>101</i>: There was just something wrong with exchange flags.\n
        /// <i>102</i>: There was just something wrong with guid member.\n
        /// <i>103</i>: There were both inconsistencies.\n
        /// If the consistency exception is present "11x" is stored in the first two numerals.
        /// <i>1</i>: The first numeral represents an error in the second numeral (primitive
        /// values): <b>1</b>.<b>result</b>.all bits are explained.
        /// <i>2</i>: The first numeral represents an error in the third numeral (collections): 
        /// <b>2</b>.<b>value</b>.all bits are explained.
        /// <i>21x</i>: To be explained.
        /// <i>3</i>: The first numeral represents an error in the fourth numeral (colleciton items): 
        /// <b>1</b>.<b>value</b>.all bits are explained.
        /// <i>31x</i>: To be explained.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The method to load is wrong.
        /// </exception>
        /// <exception cref="InvalidCastException">
        /// One of its components is wrong.
        /// </exception>
        /// <exception cref="UnauthorizedAccessException">
        /// This is mostly a file system error.
        /// </exception>
        void Load(string xmlContent, bool resetModifications, bool resetCfr21State, bool treatContentAsFile);

        /// <summary>
        /// Retrieves the complete method representation as an XML string.\n
        /// Exceptions are always caught by the <see cref="EditorController"/>.
        /// When an exception is passed to the editor than this is a fault as well.
        /// </summary>
        /// <param name="resetModifications">Whether the consistency messages should be cleared \n
        /// in case they are still present.</param>
        /// <param name="resetCfr21State">Indicates whether the user should be informed
        /// (<i>resetCfr21State = false</i>) that there was a modification when method is saved
        /// while inconsistencies are present.</param>
        /// <param name="treatContentAsFile">This parameter indicates whether the response
        /// string should just give an XML string or rather produce a save file in the complete
        /// transport model.</param>
        /// <returns>The complete method represented as an an XML string.</returns>
        /// <exception cref="ComplianceException">
        /// This covers a lot of cases:\n
        /// The first numeral to the <see cref="ComplianceException"/> word interprets:\n
        /// <i>1xx</i>: There are exchange inconsistencies reported (unrelated to consistency\n
        /// violations).\n
        /// <i>101</i>: There was just something wrong with exchange flags.\n
        /// <i>102</i>: There was just something wrong with guid member.\n
        /// <i>103</i>: There were both inconsistencies.\n
        /// If the consistency exception is present "11x" is stored in the first two numerals.
        /// <i>1</i>: The first numeral represents an error in the second numeral (primitive
        /// values): <b>1</b>.<b>result</b>.all bits are explained.
        /// <i>2</i>: The first numeral represents an error in the third numeral (collections): 
        /// <b>2</b>.<b>value</b>.all bits are explained.
        /// <i>21x</i>: To be explained.
        /// <i>3</i>: The first numeral represents an error in the fourth numeral (colleciton items): 
        /// <b>1</b>.<b>value</b>.all bits are explained.
        /// <i>31x</i>: To be explained.\n
        /// <b>Exceptions are caused by errors and never intended.</b>
        /// </exception>
        /// <exception cref="UnauthorizedAccessException">
        /// There was a fault creating and sending the method to an object.
        /// Consistency faults never can be the cause of this exception.
        /// </exception>
        string Retrieve(bool resetModifications, bool resetCfr21State, bool treatContentAsFile);

        /// <summary>
        /// Retrieves the complete method representation as a formatted string.\n
        /// Exceptions are always caught by the <see cref="EditorController"/>. When
        /// an exception is passed to the editor that is a fault as well.
        /// </summary>
        /// <param name="culture">This parameter defines the culture the method will be serialized with.
        /// The method is stored with culture setting current email language at closing of the editor.
        /// It may be so in certain cases that neither thread settings nor culture will match and
        /// the method is no longer parseable. In such cases this parameter should be set to
        /// <see cref="System.Globalization.CultureInfo.InvariantCulture"/>.</param>
        /// <returns>A string containing the method's diagnostic dump, including exchange variables.</returns>
        string RetrieveAsText(System.Globalization.CultureInfo culture);


        /// <summary>
        /// Retrieves the messages regarding the tampering of the method loaded.
        /// </summary>
        string[] ValidationErrors { get; }

        /// <summary>
        /// Retrieves the messages regarding the invalid transport of the method loaded.
        /// </summary>
        string[] Modifications { get; }

        /// <summary>
        /// CFR 21 operation needs to compare original to tampered item. This provides a simple
        /// interface to it.
        /// </summary>
        /// <param name="desiredValues">Mask which types the found elements must been.</param>
        /// <returns>List of all cfr21 entries having defined <see cref="Cfr21Entry.Type"/> also
        /// within combined flags.</returns>
        IList<Cfr21Entry> GetDifferences(Cfr21Entry.Type desiredValues);

        /// <summary>
        /// Providing general access to the toolbox.
        /// </summary>
        IToolbox Toolbox { get; }

        /// <summary>
        /// Gets a typed table from method
        /// </summary>
        /// <param name="iTableDerived">The iTable derived object type</param>
        /// <param name="index">The table index</param>
        /// <returns>ITable object</returns>
        ITable GetTable(Type iTableDerived, int index);
    }
}
