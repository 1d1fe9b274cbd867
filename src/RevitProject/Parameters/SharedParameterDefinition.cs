/*
 * Reads the definitions in the application's current shared parameter file into a drop-down and
 * outputs the chosen one as an Orchid definition object. PopulateItemsCore flattens every group's
 * definitions, sorts them and stores each as an item, falling back to a single placeholder when
 * there is no file or it holds no definitions. BuildOutputAst passes the selected definition's
 * GUID as a string to Definition.ByGuid, so the output is resolved from that identifier when the
 * graph runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit;
using Autodesk.Revit.DB;

using CoreNodeModels;

using Dynamo.Graph.Nodes;
using Dynamo.Utilities;

using DSRevitNodesUI;

using Newtonsoft.Json;

using Orchid.Notifications;
using Orchid.RevitProject.Common;

using ProtoCore.AST.AssociativeAST;

namespace Orchid.E.RevitProject.Parameters
{
    /// <summary>
    /// Node definition.
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Parameters.Definition.Query")]
    [NodeName("Shared Parameter Definitions")]
    [NodeDescription("Shared parameter definitions from current shared parameter file.")]
    [OutPortDescriptions("Shared parameter definition as Orchid type.")]
    [IsDesignScriptCompatible]
    public class SharedParameterDefinition : RevitDropDownBase
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "Definition";

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public SharedParameterDefinition() : base(OutputName)
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public SharedParameterDefinition(IEnumerable<PortModel> inPorts,
                                         IEnumerable<PortModel> outPorts) : base(
            OutputName,
            inPorts,
            outPorts)
        { }

        #endregion

        #region methods

        /// <summary>
        /// Populate the drop-down list.
        /// </summary>
        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.InitGenericDocument(doc: null);

            DefinitionFile file = document.Application.OpenSharedParameterFile();

            // A null file is treated as having no groups, which leads to the placeholder branch
            // below instead of an exception.
            IEnumerable<DefinitionGroup> groups = file == null
                                                      ? Enumerable.Empty<DefinitionGroup>()
                                                      : file.Groups;

            // SelectMany flattens the per-group definition lists into one sequence.
            IEnumerable<Definition> definitions = groups.Select(x => x.Definitions)
                                                        .SelectMany(x => x);

            if (!definitions.Any())
            {
                Items.Add(new DynamoDropDownItem(DynamoExt.NoTypesFound, null));

                SelectedIndex = 0;

                return SelectionState.Restore;
            }

            // Sorting is by group name, then definition name; for example, group B holding x and
            // group A holding z and y list as y, z, x. Only the definition name is displayed, so
            // equal names in different groups appear as separate entries.
            Items = definitions.OrderBy(x => (x as ExternalDefinition).OwnerGroup.Name)
                               .ThenBy(x => x.Name)
                               .Select(x => new DynamoDropDownItem(x.Name, x))
                               .ToObservableCollection();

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

            // The placeholder's null item fails the ExternalDefinition test, so a missing file or
            // an out-of-range index gives a null output.
            if (SelectedIndex >= 0 && SelectedIndex < Items.Count && Items[SelectedIndex].Item is ExternalDefinition definition)
            {
                // Guid.ToString() uses the default hyphenated 32-digit form, which is the string
                // handed to Definition.ByGuid.
                node = AstFactory.BuildFunctionCall(new Func<string, object>(Orchid.RevitProject.Parameters.Definition.ByGuid), new List<AssociativeNode> { AstFactory.BuildStringNode(definition.GUID.ToString()) });
            }

            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), node) };
        }

        #endregion
    }
}
