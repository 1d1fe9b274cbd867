/*
 * Base for dropdown nodes built from a name-to-value dictionary supplied by the subclass, where
 * each value is emitted as an integer. The dictionary is stored and turned into entries at
 * construction, and again whenever PopulateItemsCore runs. BuildOutputAst repopulates an empty
 * list when the dictionary has entries, then writes the selected value to the single output, or
 * null.
 */
using CoreNodeModels;
using DSRevitNodesUI;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using System.Collections.Generic;
using System.Linq;

namespace Orchid.E.Internals
{
    public abstract class IntegerDD : RevitDropDownBase
    {
        public IntegerDD(string name, Dictionary<string, object> customEnum) : base(name)
        {
            CustomEnum = customEnum;
            PopulateDropDownItems();
        }

        [JsonConstructor]
        public IntegerDD(string name, Dictionary<string, object> customEnum, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(name, inPorts, outPorts)
        {
            CustomEnum = customEnum;
            PopulateDropDownItems();
        }

        private Dictionary<string, object> CustomEnum { get; set; }

        protected override DSDropDownBase.SelectionState PopulateItemsCore(string currentSelection)
        {
            PopulateDropDownItems();
            return SelectionState.Restore;
        }

        public void PopulateDropDownItems()
        {
            if (CustomEnum != null)
            {
                Items.Clear();

                // Entry labels are the dictionary keys and the payloads are the raw values, so
                // {"One", 1} shows "One" and carries 1.
                Items = CustomEnum.Select(x => new DynamoDropDownItem(x.Key, x.Value)).ToObservableCollection();
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            if (Items.Count == 0 || Items.Count == -1)
            {
                if (CustomEnum != null && CustomEnum.Count > 0)
                {
                    PopulateItems();
                }
            }
            if ((Items.Count == 0 || (Items[0].Name == Notifications.DynamoExt.NoTypesFound)) || SelectedIndex == -1)
            {
                return new[]
                {
                    AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), AstFactory.BuildNullNode())
                };
            }
            var assocNode = BuildValueNode(Items[SelectedIndex].Item);
            var itemAssign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), assocNode);
            return new List<AssociativeNode>() { itemAssign };
        }

        /// <summary>
        /// The default cast needs each value to be a boxed int; any other type throws
        /// InvalidCastException. Subclasses can override this to build another kind of literal node
        /// from the same payload.
        /// </summary>
        protected virtual AssociativeNode BuildValueNode(object value) => AstFactory.BuildIntNode((int)value);
    }
}
