// Orchid E's example: it does Dynamo's part. Without arguments it lists the library's nodes; with
// "<node name>" [index] it opens a sample document (the Revit stand-in's) as the current one, creates the
// node as Dynamo does, prints its items, picks the item at index (0 by default) and prints the
// DesignScript that the node hands on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using CoreNodeModels;
using Dynamo.Engine;
using Dynamo.Graph.Connectors;
using Dynamo.Graph.Nodes;
using Orchid.E.Common.Print;
using ProtoCore.AST.AssociativeAST;
using RevitServices.Persistence;

namespace Orchid.E.Example
{
    /// <summary>
    /// Console program that either lists the node classes in the Printer node's assembly, or builds
    /// one drop-down node against a sample document and prints its items and output.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Returns 0 after listing or printing the output, and 1 when the name matches no node, the
        /// index is out of range, or any step throws.
        /// </summary>
        private static int Main(string[] args)
        {
            // As Dynamo's library loader: the public, concrete node classes that have a name.
            var nodes = typeof(Printer).Assembly.GetTypes()
                .Where(x => x.IsPublic && !x.IsAbstract && x.IsSubclassOf(typeof(NodeModel)))
                .Where(x => x.GetCustomAttribute<NodeNameAttribute>() != null)
                .OrderBy(x => x.GetCustomAttribute<NodeNameAttribute>().Name, StringComparer.Ordinal)
                .ToList();

            if (args.Length == 0)
            {
                foreach (var type in nodes)
                {
                    // The name is left-aligned in 42 columns. A node without a
                    // NodeCategoryAttribute gets a null category, and the interpolation writes
                    // nothing for it.
                    Console.WriteLine($"{type.GetCustomAttribute<NodeNameAttribute>().Name,-42} {type.GetCustomAttribute<NodeCategoryAttribute>()?.ElementCategory}");
                }
                return 0;
            }

            // The match is exact and case-sensitive. Since the list is sorted by name, the first
            // of two classes sharing a name wins.
            var nodeType = nodes.FirstOrDefault(x => x.GetCustomAttribute<NodeNameAttribute>().Name == args[0]);
            if (nodeType == null)
            {
                Console.Error.WriteLine($"No node is named \"{args[0]}\"; run without arguments to list them.");
                return 1;
            }

            // This is set before the node is created, because nodes that list document elements
            // fill their items while being constructed and throw while no document is open.
            DocumentManager.Instance.CurrentDBDocument = SampleDocument();
            try
            {
                // Activator.CreateInstance wraps a constructor's exception in
                // TargetInvocationException, which the catch below unwraps. A class that is not a
                // DSDropDownBase fails the cast and is caught there too.
                var node = (DSDropDownBase)Activator.CreateInstance(nodeType);
                if (node.InPorts.Count > 0)
                {
                    // Print Paper Sizes takes a printer: wire a Printer node's pick to it and run the graph.
                    var printer = new Printer();
                    // Only the node's first input is wired, and the connector is made before the
                    // run so the printer's value reaches the node.
                    new ConnectorModel(printer.OutPorts[0], node.InPorts[0]);
                    new EngineController().Run(printer, node);
                    Console.WriteLine($"input: {printer.CachedValue}");
                }
                // The list is filled after the run, so a node with an input lists items for the
                // value just handed to it.
                node.PopulateItems();
                for (var i = 0; i < node.Items.Count; i++)
                {
                    Console.WriteLine($"[{i}] {node.Items[i].Name}");
                }

                // int.Parse throws on text that is not an integer, and the catch reports it.
                // Without a second argument the first item is picked.
                node.SelectedIndex = args.Length > 1 ? int.Parse(args[1]) : 0;
                // -1 is allowed and means no pick. For example, with 3 items, indexes -1 to 2 pass
                // and 3 is refused.
                if (node.SelectedIndex < -1 || node.SelectedIndex >= node.Items.Count)
                {
                    Console.Error.WriteLine($"No item [{node.SelectedIndex}]: the node lists {node.Items.Count}.");
                    return 1;
                }
                // No input ASTs are passed in. Each statement the node builds, usually one
                // assignment to its output, is printed in DesignScript form.
                foreach (var ast in node.BuildOutputAst(new List<AssociativeNode>()))
                {
                    Console.WriteLine(ast);
                }
                return 0;
            }
            catch (Exception e)
            {
                // Prints the constructor's own message, such as the one for no open document,
                // rather than the reflection wrapper's.
                Console.Error.WriteLine((e as TargetInvocationException)?.InnerException.Message ?? e.Message);
                return 1;
            }
        }

        /// <summary>A small project: a few elements of each kind that the nodes list, two worksets and a shared parameter file.</summary>
        private static Document SampleDocument()
        {
            var document = new Document();
            // The file is looked for next to the executable; shared parameter lookups open it
            // through the document's application.
            document.Application.SharedParametersFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SharedParameters.txt");
            document.AddWorkset("Shared Levels and Grids", WorksetKind.UserWorkset);
            document.AddWorkset("Workset1", WorksetKind.UserWorkset);
            // The escaped quotes are part of the workset name. This is a view workset, so
            // user-workset lists leave it out.
            document.AddWorkset("Views \"Level 1\"", WorksetKind.ViewWorkset);

            document.Add(new CeilingType { Name = "Compound Ceiling" });
            document.Add(new RoofType { Name = "Generic - 400mm" });
            document.Add(new GroupType { Name = "Bathroom" });
            document.Add(new Group { Name = "Bathroom 1" });
            document.Add(new Family { Name = "Single-Flush Door" });
            document.Add(new Family { Name = "Desk" });
            document.Add(new DesignOption { Name = "Option 1 (primary)" });
            document.Add(new Phase { Name = "Existing" });
            document.Add(new Phase { Name = "New Construction" });
            document.Add(new ProjectLocation { Name = "Internal" });
            // Scope boxes and revisions are plain elements, told apart only by their built-in
            // category.
            document.Add(new Element { Name = "Scope Box 1", Category = new Category(BuiltInCategory.OST_VolumeOfInterest) });
            document.Add(new Element { Name = "Seq. 1 - Issued for Tender", Category = new Category(BuiltInCategory.OST_Revisions) });
            document.Add(new RevisionNumberingSequence { Name = "Numeric" });
            document.Add(new RevitLinkType { Name = "Structure.rvt" });
            document.Add(new CADLinkType { Name = "Site Plan.dwg" });
            document.Add(new ParameterElement { Name = "Room Finish Code" });
            document.Add(new SharedParameterElement { Name = "Fire Rating" });
            document.Add(new GlobalParameter { Name = "Ceiling Height" });
            document.Add(new ParameterFilterElement { Name = "Fire Walls" });
            document.Add(new ExportPDFSettings { Name = "A1 Sheets" });
            document.Add(new ExportPDFSettings { Name = "A3 Sheets" });
            document.Add(new PrintSetting { Name = "A3 Landscape" });
            document.Add(new ViewFamilyType { Name = "Floor Plan" });
            document.Add(new View { Name = "Level 1", ViewType = ViewType.FloorPlan, Origin = new XYZ() });
            document.Add(new View { Name = "Section 1", ViewType = ViewType.Section, Origin = new XYZ() });
            document.Add(new View { Name = "Architectural Plan", ViewType = ViewType.FloorPlan, IsTemplate = true });
            document.Add(new View { Name = "3D Shaded", ViewType = ViewType.ThreeD, IsTemplate = true });
            document.Add(new ViewSheet { Name = "A101 - Ground Floor", ViewType = ViewType.DrawingSheet });
            document.Add(new ViewSchedule { Name = "Door Schedule", ViewType = ViewType.Schedule });
            document.Add(new ViewSheetSet { Name = "Tender Set" });
            document.Add(new MEPSystemType { Name = "Supply Air" });
            document.Add(new MEPSystem { Name = "Supply Air 1" });
            document.Add(new AppearanceAssetElement { Name = "Concrete - Cast-in-Place" });
            // The asset elements are added first because Add returns them with their Id, which the
            // material then refers to.
            var physical = document.Add(new Element { Name = "Concrete (physical)" });
            var thermal = document.Add(new Element { Name = "Concrete (thermal)" });
            document.Add(new Material { Name = "Concrete", StructuralAssetId = physical.Id, ThermalAssetId = thermal.Id });
            // Glass carries no asset ids, so the document holds materials both with and without
            // them.
            document.Add(new Material { Name = "Glass" });
            return document;
        }
    }
}
