/*
 * Base for dropdown nodes whose entries are the member names of an enum type given by the
 * subclass. Both constructors store the type and fill the list at once, and PopulateItemsCore
 * refills it the same way. BuildOutputAst emits the selected member's name as a string, or null
 * when there is nothing to pick.
 */
using CoreNodeModels;
using DSRevitNodesUI;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Orchid.E.Internals
{
    public abstract class EnumerationDD : RevitDropDownBase
    {
        public EnumerationDD(string outputName, Type type) : base(outputName)
        {
            EnumerationType = type;
            PopulateDropDownItems();
        }

        [JsonConstructor]
        public EnumerationDD(string outputName, Type type, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) 
            : base(outputName, inPorts, outPorts)
        {
            EnumerationType = type;
            PopulateDropDownItems();
        }

        private Type EnumerationType { get; set; }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            PopulateDropDownItems();
            return SelectionState.Restore;
        }

        public void PopulateDropDownItems()
        {
            if (EnumerationType != null)
            {
                Items.Clear();

                // Each entry pairs a member name with the enum value parsed from it: for an enum
                // with members A and B the list holds "A"→A and "B"→B, in the order Enum.GetNames
                // returns them.
                Items = Enum.GetNames(EnumerationType).Select(x => new DynamoDropDownItem(x, Enum.Parse(EnumerationType, x))).ToObservableCollection();
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            if (Items.Count == 0 || Items.Count == -1)
            {
                if (EnumerationType != null && Enum.GetNames(EnumerationType).Length > 0)
                {
                    PopulateItems();
                }
            }
            if ((Items.Count == 0 || (Items[0].Name == Notifications.DynamoExt.NoTypesFound))|| SelectedIndex == -1)
            {
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }
            // Only the entry's name reaches the graph, not the parsed enum value kept as its
            // payload.
            var assocNode = AstFactory.BuildStringNode(Items[SelectedIndex].Name);
            var itemAssign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), assocNode);
            return new List<AssociativeNode>() { itemAssign };
        }
    }
}
