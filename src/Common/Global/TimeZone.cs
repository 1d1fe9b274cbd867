using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using System;
using System.Linq;
using System.Collections.Generic;
using static ProtoCore.AST.AssociativeAST.AstFactory;

namespace Orchid.E.Common.Global
{
    /// <summary>
    /// Generates Dynamo string to TimeZone id Dropdown DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Core.Common.Global.TimeZone.Query")]
    [NodeName("Time Zones")]
    [NodeDescription("Available time zones.")]
    [OutPortDescriptions("TimeZone identifier as string.")]
    [IsDesignScriptCompatible]
    public class TimeZone : DSDropDownBase
    {
        private const string OutputName = "TimeZone";
        public TimeZone() : base(OutputName) { }

        [JsonConstructor]
        public TimeZone(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// Each item is labelled with the time zone's Id and holds its TimeZoneInfo.
        /// </summary>
        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            var timeZones = TimeZoneInfo.GetSystemTimeZones();

            if (!timeZones.Any())
            {
                Items.Add(new DynamoDropDownItem(Notifications.DynamoExt.NoTypesFound, null));

                SelectedIndex = 0;

                return SelectionState.None;
            }
            else
            {
                Items = timeZones.Select(x => new DynamoDropDownItem(x.Id, x)).ToObservableCollection();

                SelectedIndex = 0;

                return SelectionState.Restore;
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Fills the list lazily when a graph is compiled before the items were ever populated.
            if (Items.Count == 0 || Items.Count == -1)
            {
                if (Name != string.Empty)
                {
                    PopulateItems();
                }
            }

            var output = BuildNullNode();

            // Any index outside the list, including -1, gives a null output.
            if (SelectedIndex < 0 || SelectedIndex >= Items.Count)
            {
                return new[] { BuildAssignment(GetAstIdentifierForOutputIndex(0), output) };
            }

            // The label is TimeZoneInfo.Id, so the Id string is what gets passed.
            var id = BuildStringNode(Items[SelectedIndex].Name);

            // The graph calls ById with the Id at run time instead of receiving a plain string.
            output = BuildFunctionCall(new Func<string, object>(Orchid.Common.Global.TimeZone.ById), new List<AssociativeNode> { id });

            return new[] { BuildAssignment(GetAstIdentifierForOutputIndex(0), output) };
        }
    }
}
