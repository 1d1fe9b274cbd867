/*
 * Provides Dynamo drop-down nodes that list items from the current Revit project document or from
 * fixed value sets. ProjectLocation, Revision and ModelView query the document in a static
 * Collection method and hand the result to RevitElementByListDD. The class-based nodes pass only a
 * Revit API type to RevitElementByClassDD. The enumeration nodes pass an enum type or a label
 * dictionary. The two workset nodes fill their own items and share BuildWorksetOutput, which turns
 * the picked workset into a call to Workset.ById. Each node has a parameterless constructor and a
 * JSON constructor, and both give the base the same output name and source.
 */
using Autodesk.Revit.DB;
using CoreNodeModels;
using Dynamo.Graph.Nodes;
using Dynamo.Utilities;
using Newtonsoft.Json;
using Orchid.E.Internals;
using Orchid.Notifications;
using Orchid.RevitProject.Common;
using ProtoCore.AST.AssociativeAST;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Orchid.E.RevitProject.Common
{
    [NodeCategory("Orchid—Revit Project.Common.Location.Query")]
    [NodeName("Project Locations")]
    [NodeDescription("Project locations (origin) in current document.")]
    [OutPortDescriptions("Project location (origin) as Dynamo type.")]
    [IsDesignScriptCompatible]
    [AlsoKnownAs("Orchid.E.RevitProject.Common.Origin")]
    public class ProjectLocation : RevitElementByListDD
    {
        const string OutputName = "Location";
        /// <summary>
        /// Fetches the project document from InitProjectDocument and casts its ProjectLocations set
        /// to Element, so the result fits the element-list base. Both constructors call this, so
        /// the document is queried every time the node is created or loaded.
        /// </summary>
        internal static IEnumerable<Element> Collection()
        {
            var document = Orchid.RevitProject.Common.Document.InitProjectDocument();
            return document.ProjectLocations.Cast<Element>();
        }

        public ProjectLocation() : base(OutputName, Collection()) { }
        /// <summary>
        /// Newtonsoft uses this constructor when a saved graph is opened. It passes the saved
        /// ports, but Collection() runs again, so the list reflects the document as it is at load
        /// time.
        /// </summary>
        [JsonConstructor]
        public ProjectLocation
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, Collection(), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Revision.Query")]
    [NodeName("Revisions")]
    [NodeDescription("Revisions in the document")]
    [OutPortDescriptions("Revision as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Revision : RevitElementByListDD
    {
        const string OutputName = "Revision";
        /// <summary>
        /// The category filter and WhereElementIsNotElementType keep only revision instances, not
        /// their types. The collector is returned without being materialized, so it is enumerated
        /// only when the base class reads it.
        /// </summary>
        internal static IEnumerable<Element> Collection()
        {
            var document = Orchid.RevitProject.Common.Document.InitProjectDocument();
            var filter = new ElementCategoryFilter(BuiltInCategory.OST_Revisions);
            return new FilteredElementCollector(document).WherePasses(filter).WhereElementIsNotElementType();
        }
        public Revision() : base(OutputName, Collection()) { }

        [JsonConstructor]
        public Revision
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, Collection(), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("Link Types")]
    [NodeDescription("link types in current document.")]
    [OutPortDescriptions("Link type as string.")]
    [IsDesignScriptCompatible]
    public class LinkType : Internals.StringDD
    {
        const string OutputName = "LinkType";

        /// <summary>
        /// Maps each display label to a plain string value rather than a Revit enum, which suits
        /// the string-valued StringDD base. Being expression-bodied, it builds a new dictionary on
        /// every call, so each constructor gets its own copy.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums() => new Dictionary<string, object>
        {
            {"Revit Link", "RevitLink"},
            {"CAD Link", "CADLink"},
            {"Keynote Table", "KeynoteTable"},
            {"Image", "Image"},
            {"IFC Link", "IFCLink"},
            {"DWF Markup", "DWFMarkup"},
            {"Point Cloud", "PointCloud"},
            {"Topography Link", "TopographyLink"},
            {"Assembly Code Table", "AssemblyCodeTable"},
            {"MEP Fabrication Configuration","FabricationConfiguration"}
        };

        public LinkType() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public LinkType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.DesignOption.Query")]
    [NodeName("Design Options")]
    [NodeDescription("Design options in current document.")]
    [OutPortDescriptions("Design option as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class DesignOption : RevitElementByClassDD
    {
        const string OutputName = "DesignOption";
        /// <summary>
        /// Unlike the list-based nodes, only the Revit API class is handed to the base, and no
        /// document query happens here. The full name is needed because this class is also called
        /// DesignOption.
        /// </summary>
        public DesignOption() : base(OutputName, typeof(Autodesk.Revit.DB.DesignOption)) { }
        [JsonConstructor]
        public DesignOption
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.DesignOption), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Document.Query")]
    [NodeName("Shared Parameters")]
    [NodeDescription("Shared parameters in current document.")]
    [OutPortDescriptions("Shared parameter as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class SharedParameter : RevitElementByClassDD
    {
        const string OutputName = "Parameter";
        /// <summary>
        /// SharedParameterElement is the element class that Revit stores in a document for each
        /// shared parameter definition.
        /// </summary>
        public SharedParameter() : base(OutputName, typeof(SharedParameterElement)) { }
        [JsonConstructor]
        public SharedParameter
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(SharedParameterElement), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Document.Query")]
    [NodeName("Global Parameters")]
    [NodeDescription("Global parameters in current document.")]
    [OutPortDescriptions("Global parameter as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class GlobalParameter : RevitElementByClassDD
    {
        const string OutputName = "Parameter";
        /// <summary>
        /// Qualified with the Revit namespace because this node class has the same name,
        /// GlobalParameter.
        /// </summary>
        public GlobalParameter() : base(OutputName, typeof(Autodesk.Revit.DB.GlobalParameter)) { }
        [JsonConstructor]
        public GlobalParameter
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.GlobalParameter), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("Revit Links")]
    [NodeDescription("Revit links in current document.")]
    [OutPortDescriptions("Revit link as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class RevitLinks : RevitElementByClassDD
    {
        const string OutputName = "Link";
        /// <summary>
        /// RevitLinkType is the type element for a link, so this node lists link types, not placed
        /// link instances.
        /// </summary>
        public RevitLinks() : base(OutputName, typeof(RevitLinkType)) { }
        [JsonConstructor]
        public RevitLinks
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(RevitLinkType), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("CAD Links")]
    [NodeDescription("CAD links in current document.")]
    [OutPortDescriptions("CAD link as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class CadLinks : RevitElementByClassDD
    {
        const string OutputName = "Link";
        /// <summary>
        /// CADLinkType plays the same role for CAD links, so this node also lists types, not placed
        /// instances.
        /// </summary>
        public CadLinks() : base(OutputName, typeof(CADLinkType)) { }
        [JsonConstructor]
        public CadLinks
            (IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(CADLinkType), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.ExportOption.Query")]
    [NodeName("ACAD Version")]
    [NodeDescription("ACAD version (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("ACAD version as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ACADVersion : EnumerationDD
    {
        const string OutputName = "Enum";

        /// <summary>
        /// Qualified because this node class shadows the Revit enum name ACADVersion. The same
        /// pattern applies to DGNFileFormat, AttachmentType and PathType below.
        /// </summary>
        public ACADVersion() : base(OutputName, typeof(Autodesk.Revit.DB.ACADVersion)) { }
        [JsonConstructor]
        public ACADVersion(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.ACADVersion), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.ExportOption.Query")]
    [NodeName("DGN File Format")]
    [NodeDescription("DGN file format (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("DGN file format as enumeration type.")]
    [IsDesignScriptCompatible]
    public class DGNFileFormat : EnumerationDD
    {
        const string OutputName = "Enum";

        public DGNFileFormat() : base(OutputName, typeof(Autodesk.Revit.DB.DGNFileFormat)) { }
        [JsonConstructor]
        public DGNFileFormat(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.DGNFileFormat), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("Attachment Types")]
    [NodeDescription("Attachment type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Attachment type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class AttachmentType : EnumerationDD
    {
        const string OutputName = "Enum";

        public AttachmentType() : base(OutputName, typeof(Autodesk.Revit.DB.AttachmentType)) { }
        [JsonConstructor]
        public AttachmentType(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.AttachmentType), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("Path Types")]
    [NodeDescription("Path type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Path type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class PathType : EnumerationDD
    {
        const string OutputName = "Enum";

        public PathType() : base(OutputName, typeof(Autodesk.Revit.DB.PathType)) { }
        [JsonConstructor]
        public PathType(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.PathType), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("Import Color Modes")]
    [NodeDescription("Import color mode (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Import color mode as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ColorMode : EnumerationDD
    {
        const string OutputName = "Enum";

        /// <summary>
        /// ImportColorMode needs no qualification, because this class is named ColorMode and does
        /// not clash with it.
        /// </summary>
        public ColorMode() : base(OutputName, typeof(ImportColorMode)) { }
        [JsonConstructor]
        public ColorMode(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts) : base(OutputName, typeof(ImportColorMode), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("Import Units")]
    [NodeDescription("Import unit (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Import unit as enumeration type.")]
    [IsDesignScriptCompatible]
    public class Unit : EnumerationDD
    {
        const string OutputName = "Enum";

        public Unit() : base(OutputName, typeof(ImportUnit)) { }
        [JsonConstructor]
        public Unit(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts) : base(OutputName, typeof(ImportUnit), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Link.Query")]
    [NodeName("Link Positionings")]
    [NodeDescription("Link positioning (Autodesk.Revit) enumeration values, Note: Only Origin and Shared is applicable when positioning revit files!")]
    [OutPortDescriptions("Link positioning as enumeration type.")]
    [IsDesignScriptCompatible]
    public class Positioning : StringToEnumerationDD
    {
        const string OutputName = "Enum";

        /// <summary>
        /// The labels differ from the ImportPlacement member names, for example "Center" maps to
        /// Centered and "Base Point" maps to Site. That is why a label-to-enum dictionary feeds
        /// StringToEnumerationDD instead of the plain enum type.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums() => new Dictionary<string, object>
        {
            {"Center", ImportPlacement.Centered},
            {"Origin", ImportPlacement.Origin},
            {"Shared", ImportPlacement.Shared},
            {"Base Point", ImportPlacement.Site}
        };

        public Positioning() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public Positioning(IEnumerable<PortModel> inPorts,
            IEnumerable<PortModel> outPorts) : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }


    [NodeCategory("Orchid—Revit Project.Common.Workset.Query")]
    [NodeName("User Worksets")]
    [NodeDescription("User Worksets in current document.")]
    [OutPortDescriptions("User Workset as Orchid type.")]
    [IsDesignScriptCompatible]
    public class UserWorkset : DSDropDownBase
    {
        const string OutputName = "Workset";
        public UserWorkset() : base(OutputName) { }
        [JsonConstructor]
        public UserWorkset(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        /// <summary>
        /// Clears the old items, then queries only user worksets and wraps each Revit workset in
        /// the Orchid Workset type. If there are none, a single placeholder item with a null value
        /// is added, so BuildWorksetOutput emits null. The currentSelection argument is not
        /// consulted, and the index is set to 0 in both branches.
        /// </summary>
        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            var document = Orchid.RevitProject.Common.Document.InitProjectDocument();
            // The query is deferred, so both Any() and the later OrderBy run the workset
            // collector.
            var worksets = new FilteredWorksetCollector(document).OfKind(WorksetKind.UserWorkset).Select(x => new Orchid.RevitProject.Common.Workset(x));

            if (!worksets.Any())
            {
                Items.Add(new DynamoDropDownItem(DynamoExt.NoTypesFound, null));
                SelectedIndex = 0;
                return SelectionState.Restore;
            }
            else
            {
                // Items is replaced by a new collection rather than filled in place, sorted by
                // name so the list is alphabetical.
                Items = worksets.OrderBy(x => x.Name)
                    .Select(x => new DynamoDropDownItem(x.Name, x))
                    .ToObservableCollection();

                SelectedIndex = 0;

                return SelectionState.Restore;
            }
        }

        /// <summary>
        /// Reuses the output builder of the Workset node, so both nodes emit the same Workset.ById
        /// call.
        /// </summary>
        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes) => Workset.BuildWorksetOutput(this);
    }


    [NodeCategory("Orchid—Revit Project.Common.Workset.Query")]
    [NodeName("Worksets")]
    [NodeDescription("Worksets in current document")]
    [OutPortDescriptions("Workset as Orchid type")]
    [IsDesignScriptCompatible]
    public class Workset : DSDropDownBase
    {
        const string OutputName = "Workset";
        public Workset() : base(OutputName) { }
        [JsonConstructor]
        public Workset(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, inPorts, outPorts) { }

        protected override SelectionState PopulateItemsCore(string currentSelection)
        {
            Items.Clear();

            var document = Orchid.RevitProject.Common.Document.InitProjectDocument();
            // Takes worksets of every kind. The later OrderBy by name replaces this ordering, but
            // LINQ sorting is stable, so worksets with equal names stay in Kind order.
            var worksets = new FilteredWorksetCollector(document).OrderBy(x => x.Kind).Select(x => new Orchid.RevitProject.Common.Workset(x));

            if (!worksets.Any())
            {
                Items.Add(new DynamoDropDownItem(DynamoExt.NoTypesFound, null));
                SelectedIndex = 0;
                return SelectionState.Restore;
            }
            else
            {
                Items = worksets.OrderBy(x => x.Name)
                    .Select(x => new DynamoDropDownItem(x.Name, x))
                    .ToObservableCollection();

                SelectedIndex = 0;

                return SelectionState.Restore;
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes) => BuildWorksetOutput(this);

        /// <summary>
        /// Starts from a null AST node and replaces it only when the selected item holds a wrapped
        /// workset. The AST carries just the integer id, and Workset.ById resolves it again when
        /// the graph runs. For example, a selected workset with id 512 produces the output
        /// ByID(512), while the placeholder item produces null.
        /// </summary>
        internal static IEnumerable<AssociativeNode> BuildWorksetOutput(DSDropDownBase node)
        {
            AssociativeNode workset = AstFactory.BuildNullNode();

            // The range check rejects an index of -1 or an index past the end of the list. The
            // type pattern rejects the placeholder item, whose value is null.
            if (node.SelectedIndex >= 0 && node.SelectedIndex < node.Items.Count && node.Items[node.SelectedIndex].Item is Orchid.RevitProject.Common.Workset picked)
            {
                var id = AstFactory.BuildIntNode(picked.WrappedType.Id.IntegerValue);
                workset = AstFactory.BuildFunctionCall(new Func<int, object>(Orchid.RevitProject.Common.Workset.ById), new List<AssociativeNode> { id });
            }

            // Assigns the result to output port 0, the node's single output.
            return new[] { AstFactory.BuildAssignment(node.GetAstIdentifierForOutputIndex(0), workset) };
        }
    }
}
