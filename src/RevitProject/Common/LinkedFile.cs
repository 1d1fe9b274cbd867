/*
 * Builds a Dynamo dropdown of the elements in the current Revit document that have an external
 * file reference, sorted by name, and turns the chosen one into a graph expression.
 * PopulateItemsCore fills Items from the document and selects the first entry. BuildOutputAst
 * later reads Items and SelectedIndex to emit either a null assignment or an
 * ElementSelector.ByElementId call carrying the element's integer id. The two methods share state
 * only through Items and SelectedIndex.
 */
using System.Collections.Generic;
using System.Linq;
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
#pragma warning disable 1591

namespace Orchid.E.RevitProject.Common
{
    [NodeName("Linked Files")]
    [NodeCategory("Orchid.RevitProject.Common.Link")]
    [NodeDescription("Dropdown for external links in document")]
    [OutPortDescriptions("External link element as Dynamo type")]
    [IsDesignScriptCompatible]

    public class LinkedFile : DSDropDownBase
    {
        const string OutputName = "Link";

        public LinkedFile()
        : base(OutputName)
        { }

        [JsonConstructor]
        public LinkedFile(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts)
        { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();
            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.Current.WrappedType;
            var ids = ExternalFileUtils.GetAllExternalFileReferences(document);
            // This is a deferred query, so Any() below and the later OrderBy each call GetElement
            // over the ids again.
            var elements = ids.Select(x => document.GetElement(x));

            if (!elements.Any())
            {
                // With no references, a single placeholder with no element is listed;
                // BuildOutputAst recognises it by name and outputs null.
                Items.Add(new DynamoDropDownItem(DynamoExt.NoTypesFound, null));

                SelectedIndex = 0;
                return SelectionState.Restore;
            }

            Items = elements.OrderBy(x => x.Name).Select(x => new DynamoDropDownItem(x.Name, x)).ToObservableCollection();
            SelectedIndex = 0;
            return SelectionState.Restore;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            if (Items.Count == 0 || Items[0].Name == DynamoExt.NoTypesFound || this.SelectedIndex == -1)
            {
                return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode()) };
            }

            // Example: a selected link with element id 12345 makes the output
            // ElementSelector.ByElementId(12345).
            var link = (Element)Items[SelectedIndex].Item;
            int linkID = link.Id.IntegerValue;
            var linkElement = AstFactory.BuildFunctionCall("Revit.Elements.ElementSelector", "ByElementId",
            new List<AssociativeNode> { AstFactory.BuildIntNode(linkID) });
            return new[] { AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), linkElement) };

        }
    }
}
