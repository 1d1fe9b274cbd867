/*
 * Builds a Dynamo dropdown of the current Revit document's project locations and converts the
 * chosen one into a graph expression. PopulateItemsCore copies document.ProjectLocations into
 * Items in the set's own order, without sorting, and selects the first entry. BuildOutputAst then
 * emits null or an ElementSelector.ByElementId call with the location's integer id.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Orchid.E.Internals;
using Orchid.RevitProject.Common;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using Dynamo.Models;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using Dynamo.Graph.Workspaces;
using Dynamo.Utilities;
using Orchid.Notifications;
using CoreNodeModels;
using System.Collections.Generic;
using System.Linq;
#pragma warning disable 1591

namespace Orchid.E.RevitProject.Common
{
    [NodeCategory("Orchid.RevitProject.Common.Location")]
    [NodeName("Project Origin")]
    [NodeDescription("Dropdown for project origin")]
    [OutPortDescriptions("Project origin")]
    [IsDesignScriptCompatible]

    public class Origin : DSDropDownBase
    {
        const string OutputName = "Origin";

        public Origin()
        : base(OutputName)
        { }

        [JsonConstructor]
        public Origin(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.Current.WrappedType;

            // ProjectLocationSet is a non-generic collection, so Cast is needed before LINQ can be
            // used. ToList materialises it once, so Any() and Select do not enumerate the set
            // twice.
            List<Autodesk.Revit.DB.ProjectLocation> locations = document.ProjectLocations.Cast<Autodesk.Revit.DB.ProjectLocation>().ToList();

            if (!locations.Any())
            {
                Items.Add(new DynamoDropDownItem(DynamoExt.NoTypesFound, null));

                SelectedIndex = 0;
                return SelectionState.Restore;
            }

            Items = locations.Select(x => new DynamoDropDownItem(x.Name, x)).ToObservableCollection();

            SelectedIndex = 0;

            return SelectionState.Restore;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The null path covers an empty list, the placeholder entry added when no locations
            // exist, and no selection (index -1).
            if (Items.Count == 0 || Items[0].Name == DynamoExt.NoTypesFound || this.SelectedIndex == -1)
            {
                return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode()) };
            }

            // ProjectLocation derives from Element, so the cast gives access to Id; for example,
            // id 678 produces ElementSelector.ByElementId(678).
            var location = (Element)Items[SelectedIndex].Item;
            int locationID = location.Id.IntegerValue;
            var locationElement = AstFactory.BuildFunctionCall("Revit.Elements.ElementSelector", "ByElementId",
            new List<AssociativeNode> { AstFactory.BuildIntNode(locationID) });
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), locationElement) };

        }
    }
}
