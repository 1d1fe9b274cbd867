/*
 * Tests the rules the job tests rest on, each on a document opened or closed through the Nodes
 * helpers. Nodes that read the document refuse while none is open, and project-only nodes refuse a
 * family document that generic nodes accept. Output is null when nothing is found or picked.
 * Element lists keep a pick by name across a refill, and a copied paper-size node carries its list
 * and pick. Nodes built through the JSON constructors still fill their items.
 */
using System;
using System.Xml;
using Autodesk.Revit.DB;
using Dynamo.Engine;
using Dynamo.Graph;
using Dynamo.Graph.Connectors;
using Dynamo.Graph.Nodes;
using Orchid.E.Common.Print;
using Orchid.E.RevitMaterial;
using Orchid.E.RevitProject.Elements;
using Orchid.E.RevitProject.Parameters;
using Orchid.E.RevitProject.Views;
using Xunit;
using static Orchid.E.Tests.Nodes;

namespace Orchid.E.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void DocumentNodesRefuseWhileNoDocumentIsOpen()
        {
            // Clearing the current document makes both the by-class and the by-list nodes throw
            // from their constructors.
            Close();

            Assert.Equal("No active document found", Assert.Throws<Exception>(() => new Orchid.E.RevitProject.Elements.CeilingType()).Message);
            Assert.Equal("No active document found", Assert.Throws<Exception>(() => new Orchid.E.RevitProject.Elements.Family()).Message);
        }

        [Fact]
        public void ProjectNodesRefuseAFamilyDocumentWhereGenericNodesTakeIt()
        {
            var document = Open(isFamilyDocument: true);
            var asset = document.Add(new Element { Name = "Steel" });
            document.Add(new Autodesk.Revit.DB.Material { Name = "Steel", StructuralAssetId = asset.Id });
            document.Add(new Autodesk.Revit.DB.Family { Name = "Desk" });

            // The Family node needs a project document, while the physical property node still
            // lists the family document's material.
            Assert.Throws<Exception>(() => new Orchid.E.RevitProject.Elements.Family());
            Assert.Equal(new[] { "Steel" }, Names(new PhysicalPropertySet()));
        }

        [Fact]
        public void OutputIsNullWhereNothingIsFoundOrPicked()
        {
            var document = Open();
            // The node is built before any ceiling type exists. The workset and roof added after
            // it do not change its list.
            var empty = new Orchid.E.RevitProject.Elements.CeilingType { SelectedIndex = 0 };
            document.AddWorkset("Workset1", WorksetKind.UserWorkset);
            document.Add(new Autodesk.Revit.DB.RoofType { Name = "Warm Roof" });
            var unpicked = new Orchid.E.RevitProject.Elements.RoofType();

            // An empty list shows the placeholder item, and picking it outputs null.
            Assert.Equal(new[] { "No Types Found" }, Names(empty));
            Assert.Equal("null", Output(empty));
            // A new node starts with no pick even when its list has an item.
            Assert.Equal(-1, unpicked.SelectedIndex);
            Assert.Equal("null", Output(unpicked));
            // In this fresh document the shared parameter file yields no definitions, so the
            // placeholder appears.
            Assert.Equal(new[] { "No Types Found" }, Names(new SharedParameterDefinition()));
            Assert.Equal("null", Output(new SharedParameterDefinition()));
            // Unpicking with -1 gives null even though a workset exists.
            Assert.Equal("null", Output(new Orchid.E.RevitProject.Common.Workset { SelectedIndex = -1 }));
        }

        [Fact]
        public void ElementNodesKeepThePickByNameWhenTheListChanges()
        {
            var document = Open();
            document.Add(new Autodesk.Revit.DB.RoofType { Name = "Warm Roof" });
            var node = new Orchid.E.RevitProject.Elements.RoofType();
            // Warm Roof is index 0 here.
            Pick(node, "Warm Roof");

            document.Add(new Autodesk.Revit.DB.RoofType { Name = "Cold Roof" });
            // After the refill Cold Roof sorts first, and the pick follows Warm Roof to index 1.
            node.PopulateItems();

            Assert.Equal(new[] { "Cold Roof", "Warm Roof" }, Names(node));
            Assert.Equal(1, node.SelectedIndex);
        }

        [Fact]
        public void PaperSizesAreCopiedWithTheirPrinterAndPick()
        {
            Open();
            var printer = new Printer();
            var node = new Orchid.E.Common.Print.PaperSize();
            Pick(printer, "Orchid_Label_Printer");
            new ConnectorModel(printer.OutPorts[0], node.InPorts[0]);
            new EngineController().Run(printer, node);
            Pick(node, "Address");

            var copy = new Orchid.E.Common.Print.PaperSize();
            // The copy goes through XML in SaveContext.Copy with no engine run, so its list and
            // pick come from the saved data.
            copy.Deserialize(node.Serialize(new XmlDocument(), SaveContext.Copy), SaveContext.Copy);

            Assert.Contains("Address", Names(copy));
            Assert.Equal(Names(node), Names(copy));
            Assert.Equal("\"Address\"", Output(copy));
        }

        [Fact]
        public void NodesRestoredFromASavedGraphListTheirItems()
        {
            var document = Open();
            document.Add(new Autodesk.Revit.DB.CeilingType { Name = "Plaster" });
            document.Add(new Autodesk.Revit.DB.Family { Name = "Desk" });
            // This local function shadows Nodes.Output within this test and builds a single named
            // output port.
            PortModel[] Output(string name) => new[] { new PortModel(PortType.Output, null, new PortData(name, string.Empty)) };

            // The JSON constructors take the saved ports, here none in and one out.
            var byClass = new Orchid.E.RevitProject.Elements.CeilingType(new PortModel[0], Output("CeilingType"));
            var byList = new Orchid.E.RevitProject.Elements.Family(new PortModel[0], Output("Family"));
            var enumeration = new Orchid.E.RevitProject.Views.ViewDetailLevel(new PortModel[0], Output("Enum"));

            Assert.Equal(new[] { "Plaster" }, Names(byClass));
            Assert.Equal(new[] { "Desk" }, Names(byList));
            Assert.Equal("\"Coarse\"", Pick(enumeration, "Coarse"));
            // The output port passed in is owned by the new node.
            Assert.Same(byClass, byClass.OutPorts[0].Owner);
        }
    }
}
