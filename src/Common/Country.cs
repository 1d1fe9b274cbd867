/*
 * Fills a dropdown node with the name of every culture the runtime reports and outputs the chosen
 * name as a string. PopulateItemsCore rebuilds the list, with a single placeholder entry when no
 * cultures come back. BuildOutputAst turns the current selection into an assignment to the node's
 * only output, falling back to null for the placeholder, an empty list or no selection.
 */
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Orchid.E.Common
{
    [NodeCategory("Orchid.Common.Global")]
    [NodeName("Country")]
    [NodeDescription("Dropdown for available cultures by country")]
    [OutPortDescriptions("Country identifier as string")]
    [IsDesignScriptCompatible]
    [AlsoKnownAs(new string[] { "Orchid.E.Core.Common.Country" })]

    public class Country : DSDropDownBase
    {
        private const string OutputName = "Country";

        public Country() : base(OutputName) { }

        [JsonConstructor]
        public Country(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, inPorts, outPorts) { }

        // Each call replaces the whole list and sets the selection back to the first entry, so
        // this method does not keep an earlier pick.
        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();
            var allCultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            if (!allCultures.Any())
            {
                Items.Add(new DynamoDropDownItem(Notifications.DynamoExt.NoTypesFound, null));
                SelectedIndex = 0;
                return SelectionState.Restore;
            }

            Items = allCultures.Select(x => new DynamoDropDownItem(x.Name, x.Name)).ToObservableCollection();
            SelectedIndex = 0;
            return SelectionState.Restore;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            if ((Items.Count == 0 || (Items[0].Name == Notifications.DynamoExt.NoTypesFound)) || SelectedIndex == -1)
            {
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }
            // The item payload is the culture name itself, so the output string equals the label
            // shown in the dropdown.
            var assocNode = AstFactory.BuildStringNode((string)Items[SelectedIndex].Item);
            var itemAssign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), assocNode);
            return new List<AssociativeNode>() { itemAssign };
        }
    }
}
