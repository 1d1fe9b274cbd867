/*
 * Dropdown node listing the ExportPDFSettings elements of the current Revit document.
 * PopulateItemsCore fills Items with each setting's name and element. BuildOutputAst later reads
 * Items and SelectedIndex and emits a call to Orchid.Common.PDFexport.ById with the selected
 * element's id, so the graph receives the setting looked up by id rather than the cached element.
 */
using Autodesk.Revit.DB;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using ProtoCore.AST.AssociativeAST;
using System;
using System.Linq;
using System.Collections.Generic;
using static ProtoCore.AST.AssociativeAST.AstFactory;

namespace Orchid.E.Common.PDFexport
{
    /// <summary>
    /// Generates Dynamo string to PDFexport setting Dropdown DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Core.Common.PDFexport.Query")]
    [NodeName("PDFexport Settings")]
    [NodeDescription("PDFexport settings in current document.")]
    [OutPortDescriptions("PDFexport setting as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Setting : DSDropDownBase
    {
        private const string OutputName = "ExportSetting";
        public Setting() : base(OutputName) { }

        [JsonConstructor]
        public Setting(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            // Clearing first stops entries from an earlier refresh from mixing with the new list.
            Items.Clear();

            var revitDocument = Revit.Application.Document.Current;
            var document = Orchid.RevitProject.Common.Document.InitProjectDocument(revitDocument);

            ElementClassFilter filter = new ElementClassFilter(typeof(Autodesk.Revit.DB.ExportPDFSettings));
            FilteredElementCollector collector = new FilteredElementCollector(document);
            var settings = collector.WherePasses(filter).ToList();

            // With no settings, a single placeholder item with a null element is shown;
            // BuildOutputAst sees that null and outputs null.
            if (!settings.Any())
            {
                Items.Add(new DynamoDropDownItem(Notifications.DynamoExt.NoTypesFound, null));

                SelectedIndex = 0;

                return SelectionState.None;
            }
            else
            {
                // Items is replaced by a new collection, one entry per setting in collector order,
                // labelled by element name.
                Items = settings.Select(x => new DynamoDropDownItem(x.Name, x)).ToObservableCollection();

                SelectedIndex = 0;

                return SelectionState.Restore;
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            var output = BuildNullNode();

            // Covers an empty list, an index left out of range after repopulation, and the
            // placeholder item; each yields a null output.
            if (SelectedIndex < 0 || SelectedIndex >= Items.Count || Items[SelectedIndex].Item == null)
            {
                return new[] { BuildAssignment(GetAstIdentifierForOutputIndex(0), output) };
            }

            // Only the id is carried into the AST; ElementId.Value is a long, matching the
            // Func<long, object> signature of ById.
            var id = ((Autodesk.Revit.DB.Element)Items[SelectedIndex].Item).Id;
            var longID = BuildIntNode(id.Value);

            output = BuildFunctionCall(new Func<long, object>(Orchid.Common.PDFexport.ById), new List<AssociativeNode> { longID });

            return new[] { BuildAssignment(GetAstIdentifierForOutputIndex(0), output) };
        }
    }
}
