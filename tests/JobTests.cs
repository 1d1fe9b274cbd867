/*
 * Tests each kind of drop-down node through the Nodes helpers as Dynamo would drive it. Tests that
 * need elements first open a fresh document as the current one and add elements to it, then
 * construct the node, so its items reflect that document. Names gives the listed labels, and Pick
 * selects by label and returns the right side of the node's single output assignment. Refresh
 * refills the list and returns the output again, so an equal Pick and Refresh shows the pick
 * survives a refill. Because the current document is process-wide, the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Dynamo.Engine;
using Dynamo.Graph.Connectors;
using Orchid.E.Common;
using Orchid.E.Common.Global;
using Orchid.E.Common.Print;
using Orchid.E.RevitMaterial;
using Orchid.E.RevitProject.Common;
using Orchid.E.RevitProject.Elements;
using Orchid.E.RevitProject.Parameters;
using Orchid.E.RevitProject.Views;
using Xunit;
using static Orchid.E.Tests.Nodes;

namespace Orchid.E.Tests
{
    /// <summary>One test for each job of Orchid E, through its nodes as Dynamo drives them.</summary>
    public class JobTests
    {
        [Fact]
        public void EnumerationListsTheMemberNamesAndHandsOnTheName()
        {
            var node = new Orchid.E.RevitProject.Views.ViewDetailLevel();

            // Items follow Enum.GetNames order, that is, the order of the members' values, not
            // sorted by name.
            Assert.Equal(Enum.GetNames(typeof(Autodesk.Revit.DB.ViewDetailLevel)), Names(node));
            // The output is a DesignScript string literal, quotes included.
            Assert.Equal("\"Fine\"", Pick(node, "Fine"));
        }

        [Fact]
        public void LabelledEnumerationListsTheLabelsAndHandsOnTheMemberName()
        {
            var node = new LayerFunction();

            // Items are labels, not member names. A label need not carry a number, and the same
            // bracketed number can appear twice, as in Structure and Structural Deck.
            Assert.Equal(new[] { "Structure [1]", "Substrate [2]", "Thermal/Air Layer [3]", "Finish 1 [4]", "Finish 2 [5]", "Membrane Layer", "Structural Deck [1]" }, Names(node));
            // The label is mapped back to its member, so the output is the member name, not the
            // label text.
            Assert.Equal("\"Insulation\"", Pick(node, "Thermal/Air Layer [3]"));
        }

        [Fact]
        public void LabelledValuesHandOnTheStringIntegerOrDoubleOfTheLabel()
        {
            // String, integer and double values are shown one each: the string is quoted, the
            // integer is bare, and the double is written as a DesignScript double.
            Assert.Equal("\"HardwoodSchema\"", Pick(new AssetSchema(), "Wood"));
            Assert.Equal("3", Pick(new WoodConstruction(), "Glued KertoQ"));
            Assert.Equal("1.52", Pick(new TransparencyRefraction(), "Glass"));
        }

        [Fact]
        public void ElementsByClassListTheDocumentsElementsOfThatClassByName()
        {
            var document = Open();
            // The Plaster element is kept so its Id can be checked in the output.
            var second = document.Add(new Autodesk.Revit.DB.CeilingType { Name = "Plaster" });
            document.Add(new Autodesk.Revit.DB.CeilingType { Name = "Acoustic Tile" });
            // The roof type shows that other classes are left out.
            document.Add(new Autodesk.Revit.DB.RoofType { Name = "Warm Roof" });

            var node = new Orchid.E.RevitProject.Elements.CeilingType();

            // Items are sorted by name, not kept in the order they were added.
            Assert.Equal(new[] { "Acoustic Tile", "Plaster" }, Names(node));
            // The output selects the element by its integer id.
            Assert.Equal($"Revit.Elements.ElementSelector.ByElementId({second.Id.IntegerValue})", Pick(node, "Plaster"));

            // A hook type is added only after the ceiling node is built, since the hook node reads
            // the document when it is constructed.
            document.Add(new Autodesk.Revit.DB.Structure.RebarHookType { Name = "Standard - 90 deg." });
            var hooks = new RebarHookTypes();
            // The base class puts a NONE item before the hook types.
            Assert.Equal(new[] { "NONE", "Standard - 90 deg." }, Names(hooks));
            // Picking NONE outputs null.
            Assert.Equal("null", Pick(hooks, "NONE"));
        }

        [Fact]
        public void ElementsByCollectionListWhatTheNodeCollects()
        {
            var document = Open();
            var parameter = document.Add(new ParameterElement { Name = "Room Finish" });
            document.Add(new SharedParameterElement { Name = "Fire Rating" });
            document.Add(new Autodesk.Revit.DB.GlobalParameter { Name = "Ceiling Height" });

            var node = new ProjectParameter();

            // The shared and global parameters exist in the document but are not listed here.
            Assert.Equal(new[] { "Room Finish" }, Names(node));
            Assert.Equal($"Revit.Elements.ElementSelector.ByElementId({parameter.Id.IntegerValue})", Pick(node, "Room Finish"));
        }

        [Fact]
        public void LinksAndOriginListTheFileReferencesAndProjectLocations()
        {
            var document = Open();
            var link = document.Add(new RevitLinkType { Name = "Structure.rvt" });
            document.Add(new CADLinkType { Name = "Site.dwg" });
            document.Add(new Autodesk.Revit.DB.Material { Name = "Concrete" });
            var location = document.Add(new Autodesk.Revit.DB.ProjectLocation { Name = "Internal" });
            document.Add(new Autodesk.Revit.DB.ProjectLocation { Name = "Survey" });

            var links = new LinkedFile();
            var origin = new Origin();

            // Revit and CAD link types share one list, sorted by name; the material is left out.
            Assert.Equal(new[] { "Site.dwg", "Structure.rvt" }, Names(links));
            Assert.Equal($"Revit.Elements.ElementSelector.ByElementId({link.Id.IntegerValue})", Pick(links, "Structure.rvt"));
            Assert.Equal(new[] { "Internal", "Survey" }, Names(origin));
            Assert.Equal($"Revit.Elements.ElementSelector.ByElementId({location.Id.IntegerValue})", Pick(origin, "Internal"));
            // Assert.Equal evaluates Pick before Refresh, so this checks that the refill keeps the
            // pick just made.
            Assert.Equal(Pick(links, "Structure.rvt"), Refresh(links));
            // Survey is picked first, so the refill must keep a pick other than the first item.
            Assert.Equal(Pick(origin, "Survey"), Refresh(origin));
        }

        [Fact]
        public void CulturesListTheMachinesCulturesAndHandOnTheName()
        {
            var culture = new Culture();
            var country = new Country();

            // The culture list has no empty name, while the country list does.
            Assert.DoesNotContain(string.Empty, Names(culture));
            Assert.Contains(string.Empty, Names(country));
            Assert.Equal("\"de-DE\"", Pick(culture, "de-DE"));
            Assert.Equal("\"de-DE\"", Pick(country, "de-DE"));
            Assert.Equal("\"de-DE\"", Refresh(culture));
            Assert.Equal("\"de-DE\"", Refresh(country));
        }

        [Fact]
        public void TimeZonesHandOnACallThatGivesTheZone()
        {
            var node = new Orchid.E.Common.Global.TimeZone();
            // The last id of the machine's own list is used, so the test holds on any machine.
            var id = TimeZoneInfo.GetSystemTimeZones().Last().Id;

            Assert.Equal(TimeZoneInfo.GetSystemTimeZones().Select(x => x.Id), Names(node));
            // The output is a call that finds the zone when the graph runs, not the zone itself.
            Assert.Equal($"Orchid.Common.Global.TimeZone.ById(\"{id}\")", Pick(node, id));
            Assert.Equal(id, Orchid.Common.Global.TimeZone.ById(id).Id);
        }

        [Fact]
        public void PaperSizesListTheSizesOfThePrinterOnTheInput()
        {
            Open();
            var printer = new Printer();
            var node = new Orchid.E.Common.Print.PaperSize();
            var engine = new EngineController();
            // Checks that the printer node lists this name and keeps it across a refill.
            Assert.Equal(Pick(printer, "Orchid_Test_Printer"), Refresh(printer));

            // The wire is kept so it can be deleted further down.
            var wire = new ConnectorModel(printer.OutPorts[0], node.InPorts[0]);
            // The run hands the printer's pick to the paper-size node's input.
            engine.Run(printer, node);

            Assert.Contains("A4", Names(node));
            // Sizes are listed in ascending order.
            Assert.Equal(Names(node).OrderBy(x => x), Names(node));
            Assert.Equal("\"A4\"", Pick(node, "A4"));

            // Switching printers and running again replaces the list, not extends it.
            Pick(printer, "Orchid_Label_Printer");
            engine.Run(printer, node);
            Assert.Contains("Address", Names(node));
            Assert.DoesNotContain("A4", Names(node));

            // With no wire the list is empty, with no placeholder item.
            wire.Delete();
            engine.Run(printer, node);
            Assert.Empty(node.Items);
            // A new wire restores the list.
            new ConnectorModel(printer.OutPorts[0], node.InPorts[0]);
            engine.Run(printer, node);
            Assert.Contains("Address", Names(node));

            // A printer with no pick hands on nothing, and the sizes list empties.
            printer.SelectedIndex = -1;
            engine.Run(printer, node);
            Assert.Empty(node.Items);
        }

        [Fact]
        public void PdfExportSettingsHandOnACallThatGivesTheSetting()
        {
            var document = Open();
            // With no settings in the document, the output is null.
            Assert.Equal("null", Output(new Orchid.E.Common.PDFexport.Setting()));
            document.Add(new ExportPDFSettings { Name = "A1 Sheets" });
            var setting = document.Add(new ExportPDFSettings { Name = "A3 Sheets" });
            // The print setting is a different class and is not listed.
            document.Add(new PrintSetting { Name = "A3 Landscape" });

            var node = new Orchid.E.Common.PDFexport.Setting();

            Assert.Equal(new[] { "A1 Sheets", "A3 Sheets" }, Names(node));
            // The output uses the 64-bit Id.Value, which PDFexport.ById takes as a long.
            Assert.Equal($"Orchid.Common.PDFexport.ById({setting.Id.Value})", Pick(node, "A3 Sheets"));
            // ById returns the very element stored in the document.
            Assert.Same(setting, Orchid.Common.PDFexport.ById(setting.Id.Value));
        }

        [Fact]
        public void BuiltInParametersHandOnTheParametersIntValue()
        {
            var all = new Orchid.E.RevitProject.Parameters.BuiltInParameter();
            var template = new ViewTemplateParameter();

            // These names are sorted alphabetically, unlike the enumeration node, which keeps
            // member order.
            Assert.Equal(Enum.GetNames(typeof(Autodesk.Revit.DB.BuiltInParameter)).OrderBy(x => x), Names(all));
            // The output is the member's int value, not its name.
            Assert.Equal($"{(int)Autodesk.Revit.DB.BuiltInParameter.VIEW_SCALE}", Pick(all, "VIEW_SCALE"));
            Assert.Equal($"{(int)Autodesk.Revit.DB.BuiltInParameter.VIEW_SCALE}", Refresh(all));
            // The template node lists a fixed subset of 25 labelled parameters.
            Assert.Equal(25, template.Items.Count);
            Assert.Equal($"{(int)Autodesk.Revit.DB.BuiltInParameter.PLAN_VIEW_RANGE}", Pick(template, "Plan View Range"));
            Assert.Equal($"{(int)Autodesk.Revit.DB.BuiltInParameter.PLAN_VIEW_RANGE}", Refresh(template));
        }

        [Fact]
        public void ParameterDefinitionsListTheDocumentsAndTheSharedParameterFilesDefinitions()
        {
            var document = Open();
            var parameter = document.Add(new ParameterElement { Name = "Room Finish" });
            document.Add(new SharedParameterElement { Name = "Fire Rating" });
            // GetTempFileName creates the file, and WriteAllLines then overwrites it with
            // tab-separated groups and parameters.
            document.Application.SharedParametersFilename = Path.GetTempFileName();
            File.WriteAllLines(document.Application.SharedParametersFilename, new[]
            {
                "*GROUP\tID\tNAME", "GROUP\t1\tIdentity", "GROUP\t2\tFire Safety",
                "*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE",
                "PARAM\t0b5c6c1e-4f6a-4b8e-9a53-2f1e7d4c9a10\tRoom Code\tTEXT\t\t1\t1\t\t1",
                "PARAM\t6e2f0a73-91d4-4c35-b0a8-5d7c3e1f2b64\tAsset Tag\tTEXT\t\t1\t1\t\t1",
                "PARAM\t9a4d2b18-3c7e-4f01-8e6a-1b5f9c0d7e32\tFire Rating\tTEXT\t\t2\t1\t\t1",
            });

            var definitions = new ParameterDefinition();
            var shared = new SharedParameterDefinition();

            // The document's definitions keep insertion order and include the shared parameter
            // element.
            Assert.Equal(new[] { "Room Finish", "Fire Rating" }, Names(definitions));
            Assert.Equal($"Orchid.RevitProject.Parameters.Definition.ById({parameter.Id.Value})", Pick(definitions, "Room Finish"));
            Assert.Equal("Room Finish", Orchid.RevitProject.Parameters.Definition.ById(parameter.Id.Value).Name);
            // The expected order is the reverse of the file's parameter lines.
            Assert.Equal(new[] { "Fire Rating", "Asset Tag", "Room Code" }, Names(shared));
            // The output is a call that looks the GUID up in the shared parameter file when the
            // graph runs.
            Assert.Equal("Orchid.RevitProject.Parameters.Definition.ByGuid(\"9a4d2b18-3c7e-4f01-8e6a-1b5f9c0d7e32\")", Pick(shared, "Fire Rating"));
            Assert.Equal("Fire Rating", Orchid.RevitProject.Parameters.Definition.ByGuid("9a4d2b18-3c7e-4f01-8e6a-1b5f9c0d7e32").Name);
            Assert.Equal(Pick(definitions, "Fire Rating"), Refresh(definitions));
            Assert.Equal(Pick(shared, "Room Code"), Refresh(shared));
        }

        [Fact]
        public void WorksetsListTheDocumentsWorksetsAsOrchidWorksets()
        {
            var document = Open();
            // Worksets are added out of name order to show that the list sorts them.
            document.AddWorkset("Workset1", WorksetKind.UserWorkset);
            document.AddWorkset("Views \"Level 1\"", WorksetKind.ViewWorkset);
            var levels = document.AddWorkset("Shared Levels and Grids", WorksetKind.UserWorkset);

            var all = new Orchid.E.RevitProject.Common.Workset();
            var user = new UserWorkset();

            Assert.Equal(new[] { "Shared Levels and Grids", "Views \"Level 1\"", "Workset1" }, Names(all));
            // The user-workset node leaves out the view workset.
            Assert.Equal(new[] { "Shared Levels and Grids", "Workset1" }, Names(user));
            // The output is a call that rebuilds the Orchid workset from its integer id.
            Assert.Equal($"Orchid.RevitProject.Common.Workset.ById({levels.Id.IntegerValue})", Pick(all, "Shared Levels and Grids"));
            Assert.Equal($"Orchid.RevitProject.Common.Workset.ById({levels.Id.IntegerValue})", Pick(user, "Shared Levels and Grids"));
            // ById wraps the document's own workset object.
            Assert.Same(levels, Orchid.RevitProject.Common.Workset.ById(levels.Id.IntegerValue).WrappedType);
            Assert.Equal(Pick(all, "Workset1"), Refresh(all));
            Assert.Equal(Pick(user, "Workset1"), Refresh(user));
        }

        /// <summary>Rebar hook types, a list that the base class gives a "NONE" item.</summary>
        public class RebarHookTypes : Orchid.E.Internals.RevitElementByClassDD
        {
            /// <summary>
            /// Passes the output name and the element class to list.
            /// </summary>
            public RebarHookTypes() : base("HookType", typeof(Autodesk.Revit.DB.Structure.RebarHookType)) { }
        }
    }
}
