/*
 * Provides a Dynamo dropdown node that lists the printers installed on the machine. It also
 * defines a comparer that treats dropdown items as equal when their names match. PopulateItemsCore
 * fills the list from PrinterSettings.InstalledPrinters. BuildOutputAst emits the chosen name as a
 * string, or null when no real printer is selected.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using Dynamo.Engine;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using Orchid.Notifications;
using ProtoCore.AST.AssociativeAST;

namespace Orchid.E.Common.Print
{
    [NodeCategory("Orchid—Core.Common.Print.Query")]
    [NodeName("Printer")]
    [NodeDescription("Available printers.")]
    [OutPortDescriptions("Printer as string.")]
    [IsDesignScriptCompatible]
    public class Printer : CoreNodeModels.DSDropDownBase
    {
        private const string OutputName = "Printer";

        public Printer() : base(OutputName) { }

        [JsonConstructor]
        public Printer(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, inPorts, outPorts)
        {
        }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();
            // Each printer name is used as both the label and the value, in the order
            // InstalledPrinters returns them, and the first becomes the selection.
            var items = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            if (!items.Any())
            {
                Items.Add(new CoreNodeModels.DynamoDropDownItem(DynamoExt.NoTypesFound, null));
                SelectedIndex = 0;
                return SelectionState.Restore;
            }

            Items = items.Select(x => new CoreNodeModels.DynamoDropDownItem(x, x)).ToObservableCollection();
            SelectedIndex = 0;
            return SelectionState.Restore;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Null is emitted for an empty list, for the placeholder item added when no printers
            // exist, or when nothing is selected.
            if (Items.Count == 0 || Items[0].Name == DynamoExt.NoTypesFound || SelectedIndex == -1)
            {
                return new[]
                {
                    AstFactory.BuildAssignment(
                        GetAstIdentifierForOutputIndex(0),
                        AstFactory.BuildNullNode())
                };
            }

            var printer = AstFactory.BuildStringNode((string)Items[SelectedIndex].Item);

            return new[]
            {
                AstFactory.BuildAssignment(
                    GetAstIdentifierForOutputIndex(0),
                    printer)
            };
        }
    }

    public class DropDownItemEqualityComparer : IEqualityComparer<CoreNodeModels.DynamoDropDownItem>
    {
        public bool Equals(CoreNodeModels.DynamoDropDownItem x, CoreNodeModels.DynamoDropDownItem y)
        {
            // Only Name is compared, and the static string.Equals also returns true when both
            // names are null.
            return string.Equals(x.Name, y.Name);
        }

        public int GetHashCode(CoreNodeModels.DynamoDropDownItem obj)
        {
            // Hashing the same Name puts items that compare equal into the same bucket, as hashing
            // collections such as HashSet require.
            return obj.Name.GetHashCode();
        }
    }
}
