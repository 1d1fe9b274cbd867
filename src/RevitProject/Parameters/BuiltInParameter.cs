/*
 * Offers every value of Revit's BuiltInParameter enumeration in a drop-down and emits the chosen
 * value's integer code as the node output. PopulateItemsCore fills the list from the enum type
 * itself, with no document query. BuildOutputAst reads SelectedIndex against that list to produce
 * either an integer literal or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit;

using CoreNodeModels;

using Dynamo.Graph.Nodes;
using Dynamo.Utilities;

using Newtonsoft.Json;

using ProtoCore;

using ProtoCore.AST.AssociativeAST;

namespace Orchid.E.RevitProject.Parameters
{
    /// <summary>
    /// Node definition.
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Parameters.BuiltInParameter.Query")]
    [NodeName("BuiltIn Parameters")]
    [NodeDescription("BuiltIn parameters in current document.")]
    [OutPortDescriptions("BuiltIn parameter id")]
    [IsDesignScriptCompatible]
    public class BuiltInParameter : DSDropDownBase
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "int";

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public BuiltInParameter() : base(OutputName)
        {
        }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public BuiltInParameter(IEnumerable<PortModel> inPorts,
                                IEnumerable<PortModel> outPorts) : base(
            OutputName,
            inPorts,
            outPorts)
        {
        }

        #endregion

        #region methods

        /// <summary>
        /// Populate the drop-down list.
        /// </summary>
        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            // Entries are sorted alphabetically by enum name, and each item stores the enum value
            // cast to int, which is what BuildOutputAst later emits.
            Items = Enum.GetValues(typeof(Autodesk.Revit.DB.BuiltInParameter))
                        .Cast<Autodesk.Revit.DB.BuiltInParameter>()
                        .OrderBy(x => x.ToString())
                        .Select(x => new DynamoDropDownItem(name: x.ToString(), item: (int)x))
                        .ToObservableCollection();

            // The first entry is the default; returning Restore gives the base drop-down the
            // chance to reselect the entry named by currentSelection.
            SelectedIndex = 0;

            return SelectionState.Restore;
        }

        #endregion

        #region build output

        /// <summary>
        /// Build Ast node.
        /// </summary>
        /// <param name="inputAstNodes">Collection of <see cref="AssociativeNode" />.</param>
        /// <returns>IEnumerable of <see cref="AssociativeNode" /></returns>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            AssociativeNode node = AstFactory.BuildNullNode();

            // An index of -1, as when nothing is selected, or one at or past the list end yields a
            // null output instead of an exception.
            if (SelectedIndex < 0 || SelectedIndex >= Items.Count)
            {
                return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), node) };
            }

            // Items stored here are boxed ints from PopulateItemsCore, so the unboxing cast
            // matches.
            var item = (int)Items[SelectedIndex].Item;

            node = AstFactory.BuildIntNode(item);

            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), node) };
        }

        #endregion
    }
}
