/*
 * Provides a Dynamo dropdown node that lists the paper sizes of a printer whose name arrives on
 * its one input port. A PropertyChanged handler watches for CachedValue updates and reads the
 * upstream value through GetInput. It refills the list through PopulateItems only when the printer
 * name changes. The last name is kept in the input field, which the XML save and load overrides
 * also write and read. PopulateItemsCore asks a PrintManager for the sizes, and BuildOutputAst
 * emits the selected name as a string, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Autodesk.Revit.DB;
using Dynamo.Engine;
using Dynamo.Graph;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using Orchid.Notifications;
using ProtoCore.AST.AssociativeAST;

namespace Orchid.E.Common.Print
{
    [NodeCategory("Orchid—Core.Common.Print.Query")]
    [NodeName("Print Paper Sizes")]
    [NodeDescription("Print paper size values.")]
    [OutPortDescriptions("Print paper size as string.")]
    [IsDesignScriptCompatible]
    public class PaperSize : CoreNodeModels.DSDropDownBase
    {
        private const string OutputName = "PaperSize";
        private const string InputDescription = "Add printer as string";
        private const string InputName = "p";

        /// <summary>
        /// This stays null unless it is assigned from outside. In that case GetInput reads the
        /// upstream node's CachedValue instead of the engine mirror.
        /// </summary>
        internal EngineController EngineController { get; set; }

        private string input;

        public PaperSize() : base(OutputName)
        {
            // Only the default constructor adds the input port, because the JSON constructor
            // already receives the saved ports through its base call.
            InPorts.Add(new PortModel(PortType.Input, this, new PortData(InputName, InputDescription)));
            PropertyChanged += OnPropertyChanged;
        }

        [JsonConstructor]
        public PaperSize(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base
            (OutputName, inPorts, outPorts)
        {
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CachedValue") return;

            // When the port is unconnected, GetInput could not index Connectors[0], so the cached
            // name and the list are cleared first.
            if (InPorts.Any(x => x.Connectors.Count == 0))
            {
                input = null;
                Items.Clear();
                return;
            }

            var oldInput = input;
            input = GetInput();

            // A null name empties the list and a changed name rebuilds it. An unchanged name keeps
            // the current items and selection without querying Revit again.
            if (input == null)
                Items.Clear();
            else if (oldInput != input) PopulateItems();
        }

        private string GetInput()
        {
            var node = InPorts[0].Connectors[0].Start.Owner;
            var index = InPorts[0].Connectors[0].Start.Index;
            var id = node.GetAstIdentifierForOutputIndex(index).Name;
            var data = node.CachedValue;
            if (EngineController != null)
            {
                data = EngineController.GetMirror(id).GetData();
            }

            if (data == null) return null;
            // A list input contributes only its first element, so ["A","B"] gives printer A. An
            // empty list yields null.
            var o = data.IsCollection ? data.GetElements().FirstOrDefault() : data.Data;
            return o?.ToString();
        }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            if (input == null)
            {
                return SelectionState.Done;
            }

            Items.Clear();
            // Selecting the print driver is what makes PaperSizes reflect this printer.
            // Autodesk.Revit.DB.PaperSize is written in full because this class is also named
            // PaperSize.
            var doc = Orchid.RevitProject.Common.Document.InitGenericDocument();
            var printManager = doc.PrintManager;
            printManager.SelectNewPrintDriver(input);

            var paperSizes = printManager.PaperSizes.OfType<Autodesk.Revit.DB.PaperSize>();

            // When there are no sizes, a single placeholder item with a null value is shown
            // instead.
            if (!paperSizes.Any())
            {
                Items.Add(new CoreNodeModels.DynamoDropDownItem(DynamoExt.NoTypesFound, null));
                SelectedIndex = 0;
                return SelectionState.Restore;
            }

            // Sizes are sorted by name, and each name serves as both the label and the output
            // value. The first entry is then selected.
            Items = paperSizes
                .OrderBy(x => x.Name)
                .Select(x => new CoreNodeModels.DynamoDropDownItem(x.Name, x.Name)).ToObservableCollection();
            SelectedIndex = 0;
            return SelectionState.Done;
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            AssociativeNode paperSize = AstFactory.BuildNullNode();
            // An out-of-range index, such as -1 when nothing is selected, keeps the null node, so
            // the output is null instead of throwing.
            if (SelectedIndex >= 0 && SelectedIndex < Items.Count)
            {
                paperSize = AstFactory.BuildStringNode((string)Items[SelectedIndex].Item);

                return new[]
                {
                    AstFactory.BuildAssignment(
                        GetAstIdentifierForOutputIndex(0),
                        paperSize)
                };
            }

            return new[]
            {AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), paperSize)};
        }

        /// <summary>
        /// Reads the leading number of a saved index: "3:Letter" gives 3, and "5" gives 5. A
        /// non-numeric part makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public static int GetIndex(string index)
        {
            var numberStringIndex = -1;
            var splitString = index.Split(':');
            if (splitString.Length > 1)
            {
                numberStringIndex = Convert.ToInt32(splitString[0]);
            }
            else
            {
                numberStringIndex = Convert.ToInt32(index);
            }

            return numberStringIndex;
        }

        [Obsolete]
        protected override void SerializeCore(XmlElement nodeElement, SaveContext context)
        {
            base.SerializeCore(nodeElement, context);

            if (input != null)
            {
                nodeElement.SetAttribute("input", input);
            }
            else
            {
                nodeElement.SetAttribute("input", null);
            }
        }

        [Obsolete]
        protected override void DeserializeCore(XmlElement nodeElement, SaveContext context)
        {
            base.DeserializeCore(nodeElement, context);

            // Without an index attribute nothing is restored, even when an input name was saved.
            if (nodeElement.Attributes["index"] == null) return;
            // GetIndex runs outside the try, so a malformed index throws to the caller.
            var index = GetIndex(nodeElement.Attributes["index"].Value);

            try
            {
                var inputXml = nodeElement.Attributes["input"];
                // The list is repopulated before SelectedIndex is set, because the index refers to
                // positions in the rebuilt, name-sorted list.
                if (!string.IsNullOrEmpty(inputXml.Value))
                {
                    input = inputXml.Value;
                    PopulateItems();
                    SelectedIndex = index;
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing input attribute, quietly stops the restore.
                return;
            }
        }
    }
}
