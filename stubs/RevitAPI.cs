// Stand-in for the Revit API (RevitAPI.dll), the host program that Dynamo for Revit runs in. Revit can't run here:
// this holds only the types and members that Orchid E, its example and its tests call. A Document is an
// in-memory set of elements that its user adds; the collectors and filters really filter it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Drawing.Printing;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1L);

        public ElementId(long id) { Value = id; }

        public long Value { get; }
        public int IntegerValue => (int)Value;

        public bool Equals(ElementId other) => other is object && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public static bool operator ==(ElementId left, ElementId right) => left?.Equals(right) ?? right is null;
        public static bool operator !=(ElementId left, ElementId right) => !(left == right);
    }

    public enum BuiltInCategory { INVALID, OST_VolumeOfInterest, OST_Revisions }

    public class Category
    {
        public Category(BuiltInCategory builtInCategory) { BuiltInCategory = builtInCategory; }
        public BuiltInCategory BuiltInCategory { get; }
    }

    public class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public string Name { get; set; }
        public Category Category { get; set; }
    }

    public class ElementType : Element { }

    public class CeilingType : ElementType { }
    public class RoofType : ElementType { }
    public class GroupType : ElementType { }
    public class ViewFamilyType : ElementType { }
    public class MEPSystemType : ElementType { }
    public class RevitLinkType : ElementType { }
    public class CADLinkType : ElementType { }
    public class Family : Element { }
    public class Group : Element { }
    public class ViewSheetSet : Element { }
    public class ExportPDFSettings : Element { }
    public class RevisionNumberingSequence : Element { }
    public class ParameterFilterElement : Element { }
    public class DesignOption : Element { }
    public class AppearanceAssetElement : Element { }
    public class MEPSystem : Element { }
    public class PrintSetting : Element { }
    public class ProjectLocation : Element { }
    public class Phase : Element { }

    public class Material : Element
    {
        public ElementId StructuralAssetId { get; set; } = ElementId.InvalidElementId;
        public ElementId ThermalAssetId { get; set; } = ElementId.InvalidElementId;
    }

    public class XYZ { }

    public class View : Element
    {
        public bool IsTemplate { get; set; }
        public ViewType ViewType { get; set; }
        /// <summary>Null for a view that has no origin, such as a schedule or a browser.</summary>
        public XYZ Origin { get; set; }
    }

    public class ViewSheet : View { }
    public class ViewSchedule : View { }

    public class ParameterElement : Element
    {
        public InternalDefinition GetDefinition() => new InternalDefinition(Name, Id);
    }

    public class SharedParameterElement : ParameterElement { }
    public class GlobalParameter : ParameterElement { }

    public abstract class Definition
    {
        protected Definition(string name) { Name = name; }
        public string Name { get; }
    }

    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, ElementId id) : base(name) { Id = id; }
        public ElementId Id { get; }
    }

    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(Guid guid, string name, DefinitionGroup ownerGroup) : base(name)
        {
            GUID = guid;
            OwnerGroup = ownerGroup;
        }

        public Guid GUID { get; }
        public DefinitionGroup OwnerGroup { get; }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(string name) { Name = name; }
        public string Name { get; }
        public List<Definition> Definitions { get; } = new List<Definition>();
    }

    public class DefinitionFile
    {
        internal DefinitionFile(IEnumerable<DefinitionGroup> groups) { Groups = groups.ToList(); }
        public IEnumerable<DefinitionGroup> Groups { get; }
    }

    public class Document
    {
        private readonly List<Element> elements = new List<Element>();

        internal List<Workset> Worksets { get; } = new List<Workset>();
        internal IEnumerable<Element> Elements => elements;

        public bool IsFamilyDocument { get; set; }
        /// <summary>
        /// Each document creates its own Application in this stub, so a shared parameter file set
        /// through one document is not seen through another, while in Revit every document returns
        /// the one application of the session.
        /// </summary>
        public Application Application { get; } = new Application();
        public PrintManager PrintManager { get; } = new PrintManager();
        public IEnumerable<Phase> Phases => elements.OfType<Phase>();
        public IEnumerable<ProjectLocation> ProjectLocations => elements.OfType<ProjectLocation>();

        public Element GetElement(ElementId id) => elements.FirstOrDefault(x => x.Id == id);

        /// <summary>Stand-in only: adds the element to the document under the next id.</summary>
        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(elements.Count + 1);
            elements.Add(element);
            return element;
        }

        /// <summary>Stand-in only: adds a workset of that kind.</summary>
        public Workset AddWorkset(string name, WorksetKind kind)
        {
            var workset = new Workset(new WorksetId(Worksets.Count + 1), name, kind);
            Worksets.Add(workset);
            return workset;
        }
    }

    public abstract class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    /// <summary>Passes the elements of that class and its subclasses.</summary>
    public class ElementClassFilter : ElementFilter
    {
        private readonly Type type;
        public ElementClassFilter(Type type) { this.type = type; }
        public override bool PassesFilter(Element element) => type.IsInstanceOfType(element);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly BuiltInCategory category;
        public ElementCategoryFilter(BuiltInCategory category) { this.category = category; }
        public override bool PassesFilter(Element element) => element.Category?.BuiltInCategory == category;
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private readonly Document document;
        private readonly List<Func<Element, bool>> filters = new List<Func<Element, bool>>();

        public FilteredElementCollector(Document document)
        {
            this.document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            filters.Add(filter.PassesFilter);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            filters.Add(x => !(x is ElementType));
            return this;
        }

        /// <summary>
        /// With no filter applied, this stub enumerates every element of the document, while Revit
        /// throws when a collector that has no filter is iterated.
        /// </summary>
        public IEnumerator<Element> GetEnumerator() => document.Elements.Where(x => filters.All(f => f(x))).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum WorksetKind { OtherWorkset, UserWorkset, FamilyWorkset, StandardWorkset, ViewWorkset }

    public class WorksetId
    {
        public WorksetId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
    }

    public class Workset
    {
        internal Workset(WorksetId id, string name, WorksetKind kind)
        {
            Id = id;
            Name = name;
            Kind = kind;
        }

        public WorksetId Id { get; }
        public string Name { get; }
        public WorksetKind Kind { get; }
    }

    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        private readonly Document document;
        private WorksetKind? kind;

        public FilteredWorksetCollector(Document document) { this.document = document; }

        public FilteredWorksetCollector OfKind(WorksetKind worksetKind)
        {
            kind = worksetKind;
            return this;
        }

        public IEnumerator<Workset> GetEnumerator() => document.Worksets.Where(x => kind == null || x.Kind == kind).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The link types stand for the elements that refer to external files.</summary>
    public static class ExternalFileUtils
    {
        public static ICollection<ElementId> GetAllExternalFileReferences(Document document)
        {
            return document.Elements.Where(x => x is RevitLinkType || x is CADLinkType).Select(x => x.Id).ToList();
        }
    }

    public static class ExternalResourceUtils
    {
        public static ISet<ElementId> GetAllExternalResourceReferences(Document document)
        {
            return new HashSet<ElementId>(ExternalFileUtils.GetAllExternalFileReferences(document));
        }
    }

    public static class LabelUtils
    {
        /// <summary>The parameter's name in words, e.g. "View Scale" for VIEW_SCALE.</summary>
        public static string GetLabelFor(BuiltInParameter parameterId)
        {
            // Title-cases the words of the enum name, so "VIS_GRAPHICS_MODEL" becomes "vis
            // graphics model" and then "Vis Graphics Model", while Revit returns the label that
            // its user interface shows, in Revit's current language.
            return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(parameterId.ToString().ToLowerInvariant().Replace('_', ' '));
        }
    }

    public class PaperSize
    {
        internal PaperSize(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>
    /// Reads the paper sizes from the printer driver through System.Drawing's PrinterSettings, each time in an
    /// application domain of its own: Mono's PrinterSettings fills one cached list for every printer it reads.
    /// </summary>
    public class PrintManager
    {
        private string printerName;

        public void SelectNewPrintDriver(string strDriverName) { printerName = strDriverName; }

        public IEnumerable<PaperSize> PaperSizes
        {
            get
            {
                var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(PrintManager).Assembly.Location) };
                var domain = AppDomain.CreateDomain(nameof(PaperSizes), null, setup);
                try
                {
                    domain.SetData("printer", printerName);
                    domain.DoCallBack(ReadPaperSizes);
                    return ((string[])domain.GetData("sizes")).Select(x => new PaperSize(x)).ToList();
                }
                finally
                {
                    AppDomain.Unload(domain);
                }
            }
        }

        private static void ReadPaperSizes()
        {
            var domain = AppDomain.CurrentDomain;
            var sizes = new PrinterSettings { PrinterName = (string)domain.GetData("printer") }.PaperSizes;
            domain.SetData("sizes", sizes.Cast<System.Drawing.Printing.PaperSize>().Select(x => x.PaperName).ToArray());
        }
    }

    public enum MaterialFunctionAssignment { None, Structure, Substrate, Insulation, Finish1, Finish2, Membrane, StructuralDeck }
    public enum HiddenLineViewsType { VectorProcessing, RasterProcessing }
    public enum MarginType { NoMargin, PrinterLimit, UserDefined }
    public enum PageOrientationType { Portrait, Landscape }
    public enum PrintRange { Current, Visible, Select }
    public enum RasterQualityType { Low, Medium, High, Presentation }
    public enum ZoomType { FitToPage, Zoom }
    public enum PaperPlacementType { Center, LowerLeft, Margins }
    public enum ColorDepthType { BlackLine, GrayScale, Color }
    public enum ImportPlacement { Origin, Centered, Shared, Site }
    public enum MaterialAspect { Structural, Thermal }
    public enum PDFExportQualityType { DPI72, DPI144, DPI300, DPI600, DPI1200, DPI2400 }
    public enum ExportRange { CurrentWindow, VisibleRegionOfCurrentWindow, SetOfViews }
    public enum ExportPaperFormat
    {
        Default, ISO_A4, ISO_A3, ISO_A2, ISO_A1, ISO_A0, ISO_B4, ISO_B3, ISO_B2, ISO_B1, ANSI_A, ANSI_B, ANSI_C, ANSI_D, ANSI_E,
        ARCH_A, ARCH_B, ARCH_C, ARCH_D, ARCH_E, ARCH_E1, ARCH_E2, ARCH_E3
    }
    public enum ElementReferenceType { REFERENCE_TYPE_NONE, REFERENCE_TYPE_LINEAR, REFERENCE_TYPE_SURFACE, REFERENCE_TYPE_INSTANCE }
    public enum FamilyInstanceReferenceType { Left, CenterLeftRight, Right, Front, Back, Top, Bottom }
    public enum SpatialElementBoundaryLocation { Finish, Center, CoreBoundary, CoreCenter }
    public enum SpatialElementType { Room, Space, Area }
    public enum ViewDuplicateOption { Duplicate, AsDependent, WithDetailing }
    public enum ViewFamily { FloorPlan, CeilingPlan, Elevation, Section, ThreeDimensional }
    public enum ViewType { Undefined, FloorPlan, CeilingPlan, Elevation, Section, ThreeD, Schedule, DrawingSheet, ProjectBrowser, SystemBrowser }
    public enum CategoryType { Invalid, Model, Annotation, AnalyticalModel }
    public enum BrowserOrganizationType { Views, Sheets, Schedules }
    public enum ViewDetailLevel { Undefined, Coarse, Medium, Fine }
    public enum WorksetVisibility { Visible, Hidden, UseGlobalSetting }
    public enum FitDirectionType { Horizontal, Vertical }
    public enum HorizontalAlignmentStyle { Left, Center, Right }
    public enum VerticalAlignmentStyle { Top, Middle, Bottom }
    public enum ScheduleFieldDisplayType { Standard, Totals, MinMax, Max, Min }
    public enum ScheduleHeadingOrientation { Horizontal, Vertical }
    public enum ScheduleHorizontalAlignment { Left, Center, Right }
    public enum ScheduleSortOrder { Ascending, Descending }
    public enum ACADVersion { R2007, R2010, R2013, R2018 }
    public enum DGNFileFormat { DGNVersion7, DGNVersion8 }
    public enum AttachmentType { Attachment, Overlay }
    public enum PathType { Relative, Absolute, Server }
    public enum ImportColorMode { Inverted, Preserved, BlackAndWhite }
    public enum ImportUnit { Default, Foot, Inch, Meter, Centimeter, Millimeter }
    public enum StructuralBehavior { Isotropic, Orthotropic, TransverseIsotropic }
    public enum StructuralAssetClass { Basic, Generic, Metal, Concrete, Wood }
    public enum ThermalMaterialType { Solid, Liquid, Gas }
    public enum MEPSystemClassification { SupplyAir, ReturnAir, ExhaustAir, DomesticHotWater, DomesticColdWater, Sanitary }
    public enum PartType { Normal, Elbow, Tee, Cross, Transition }

    public enum BuiltInParameter
    {
        VIEW_SCALE_PULLDOWN_METRIC, VIEW_SCALE, VIEW_MODEL_DISPLAY_MODE, VIEW_DETAIL_LEVEL, VIEW_PARTS_VISIBILITY,
        VIS_GRAPHICS_MODEL, VIS_GRAPHICS_ANNOTATION, VIS_GRAPHICS_ANALYTICAL_MODEL, VIS_GRAPHICS_IMPORT, VIS_GRAPHICS_FILTERS,
        GRAPHIC_DISPLAY_OPTIONS_MODEL, GRAPHIC_DISPLAY_OPTIONS_SHADOWS, GRAPHIC_DISPLAY_OPTIONS_SKETCHY_LINES,
        GRAPHIC_DISPLAY_OPTIONS_LIGHTING, GRAPHIC_DISPLAY_OPTIONS_PHOTO_EXPOSURE, VIEW_UNDERLAY_ORIENTATION, PLAN_VIEW_RANGE,
        PLAN_VIEW_NORTH, VIEW_PHASE_FILTER, VIEW_DISCIPLINE, VIEW_SHOW_HIDDEN_LINES, COLOR_SCHEME_LOCATION,
        VIEW_SCHEMA_SETTING_FOR_BUILDING, VIEW_SCHEMA_SETTING_FOR_SYSTEM_TEMPLATE, VIEW_BACK_CLIPPING
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public class RebarHookType : ElementType { }
}

namespace Autodesk.Revit.DB.Lighting
{
    public enum ColorPreset
    {
        D65ReferenceWhite, D50ReferenceWhite, Halogen, Incandescent, Xenon, Quartz, FluorescentWarmWhite, FluorescentCoolWhite,
        FluorescentWhite, FluorescentDayLight, FluorescentLightWhite, MetalHalide, HighPressureSodium, LowPressureSodium,
        HighPressureMercury, PhosphorMercury
    }
    public enum LightDimmingColor { None, Incandescent }
    public enum LightDistributionStyle { Spherical, Hemispherical, Spot, PhotometricWeb }
    public enum LightShapeStyle { Point, Line, Rectangle, Circle }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public enum DuctSystemType { UndefinedSystemType, SupplyAir, ReturnAir, ExhaustAir }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public enum PipeSystemType { UndefinedSystemType, SupplyHydronic, ReturnHydronic, DomesticHotWater, DomesticColdWater, Sanitary }
}

namespace Autodesk.Revit.DB.Electrical
{
    public enum ElectricalSystemType { UndefinedSystemType, Data, PowerCircuit, Telephone, FireAlarm }
}

namespace Autodesk.Revit.ApplicationServices
{
    public enum LanguageType { Unknown, English_USA, German, French, Japanese }

    public class Application
    {
        /// <summary>Path of the shared parameter file; none is set at first.</summary>
        public string SharedParametersFilename { get; set; }

        /// <summary>Reads the shared parameter file's groups and parameters; null while no file is set.</summary>
        public Autodesk.Revit.DB.DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename)) return null;
            var groups = new Dictionary<string, Autodesk.Revit.DB.DefinitionGroup>();
            foreach (var columns in File.ReadLines(SharedParametersFilename).Select(x => x.Split('\t')))
            {
                // GROUP <id> <name>;  PARAM <guid> <name> <data type> <data category> <group id> ...
                if (columns[0] == "GROUP")
                {
                    groups[columns[1]] = new Autodesk.Revit.DB.DefinitionGroup(columns[2]);
                }
                else if (columns[0] == "PARAM")
                {
                    var group = groups[columns[5]];
                    group.Definitions.Add(new Autodesk.Revit.DB.ExternalDefinition(Guid.Parse(columns[1]), columns[2], group));
                }
            }
            return new Autodesk.Revit.DB.DefinitionFile(groups.Values);
        }
    }
}
