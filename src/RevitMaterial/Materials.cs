/*
 * Defines Dynamo nodes that each offer a fixed set of choices drawn from Revit materials or
 * related values. Each class gives its base class an output port name plus one source: a deferred
 * sequence of elements from the current document, a Revit element class, a Revit enum type, or a
 * label-to-value dictionary built by its static CustomEnums method. Every class has two
 * constructors that pass the same name and source. One is for new nodes, and the one marked
 * JsonConstructor is picked by Newtonsoft when a saved graph is loaded. For the two property set
 * nodes, Collection therefore runs again when a graph is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using Orchid.E.Internals;
using Orchid.RevitProject.Common;
using APP = Autodesk.Revit.ApplicationServices;


namespace Orchid.E.RevitMaterial
{
    /// <summary>
    /// Lists only the physical property sets that materials in the document point at through their
    /// structural asset id, not every property set element in the document.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Physical.Query")]
    [NodeName("Physical Property Sets")]
    [NodeDescription("Physical property sets in current document.")]
    [OutPortDescriptions("Physical property set as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class PhysicalPropertySet : RevitElementByListDD
    {
        private const string OutputName = "PropertySet";
        /// <summary>
        /// Returns a deferred LINQ query. The OfType cast, the asset id projection and each
        /// GetElement lookup run only when the caller enumerates the result, not when Collection
        /// returns.
        /// </summary>
        internal static IEnumerable<Element> Collection()
        {
            // Fully qualified because both Autodesk.Revit.DB and Orchid.RevitProject.Common are
            // imported and each has a Document type. The final Select lambda captures this
            // document, so lookups use the same document the collector was built on.
            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.InitGenericDocument();
            // The class filter narrows the collector to materials. Autodesk.Revit.DB.Material is
            // spelled out because the Material node class in this namespace would otherwise shadow
            // it. The OfType cast below gives typed access to StructuralAssetId.
            ElementClassFilter filter = new ElementClassFilter(typeof(Autodesk.Revit.DB.Material));
            // Materials without a structural asset carry InvalidElementId and are dropped, so only
            // real ids reach GetElement. Nothing removes duplicates. For example, if materials A
            // and B both point at asset 500 and C has none, the result holds two entries, both
            // element 500.
            return new FilteredElementCollector(document)
                .WherePasses(filter)
                .OfType<Autodesk.Revit.DB.Material>()
                .Select(x => x.StructuralAssetId)
                .Where(p => p != ElementId.InvalidElementId)
                .Select(x => document.GetElement(x));
        }
        /// <summary>
        /// Each constructor calls Collection again, so every node instance gets its own query
        /// object and no instance shares one with another.
        /// </summary>
        public PhysicalPropertySet() : base(OutputName, Collection()) { }
        /// <summary>
        /// Newtonsoft uses this overload when deserializing a saved node. It passes the stored
        /// ports on to the base together with a fresh Collection query.
        /// </summary>
        [JsonConstructor]
        public PhysicalPropertySet(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, Collection(), inPorts, outPorts) { }
    }

    /// <summary>
    /// Uses the same pipeline as PhysicalPropertySet, keyed on ThermalAssetId instead. The two
    /// nodes can therefore return different subsets of property set elements, even though both
    /// output under the name PropertySet.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Thermal.Query")]
    [NodeName("Thermal Property Sets")]
    [NodeDescription("Thermal property sets in current document.")]
    [OutPortDescriptions("Thermal property set as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class ThermalPropertySet : RevitElementByListDD
    {
        private const string OutputName = "PropertySet";
        internal static IEnumerable<Element> Collection()
        {
            Autodesk.Revit.DB.Document document = Orchid.RevitProject.Common.Document.InitGenericDocument();
            ElementClassFilter filter = new ElementClassFilter(typeof(Autodesk.Revit.DB.Material));
            // Materials with no thermal asset are skipped. A thermal asset shared by several
            // materials appears once for each material that uses it.
            return new FilteredElementCollector(document)
                .WherePasses(filter)
                .OfType<Autodesk.Revit.DB.Material>()
                .Select(x => x.ThermalAssetId)
                .Where(p => p != ElementId.InvalidElementId)
                .Select(x => document.GetElement(x));
        }
        public ThermalPropertySet() : base(OutputName, Collection()) { }
        [JsonConstructor]
        public ThermalPropertySet(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, Collection(), inPorts, outPorts) { }
    }

    /// <summary>
    /// Passes a Revit element class instead of a prebuilt sequence. The Revit type must be fully
    /// qualified, because inside this class the bare name Material refers to the node class itself.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Material.Query")]
    [NodeName("Materials")]
    [NodeDescription("Materials in current document.")]
    [OutPortDescriptions("Material as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Material : RevitElementByClassDD
    {
        private const string OutputName = "Material";
        public Material() : base(OutputName, typeof(Autodesk.Revit.DB.Material)) { }
        [JsonConstructor]
        public Material(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.Material), inPorts, outPorts) { }
    }

    /// <summary>
    /// Follows the same class-based pattern with AppearanceAssetElement. Nothing in this namespace
    /// shares that name, so it is written unqualified.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Appearance.Query")]
    [NodeName("Appearances")]
    [NodeDescription("Appearances in current document.")]
    [OutPortDescriptions("Appearance as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Appearance : RevitElementByClassDD
    {
        private const string OutputName = "Appearance";
        public Appearance() : base(OutputName, typeof(AppearanceAssetElement)) { }
        [JsonConstructor]
        public Appearance(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(AppearanceAssetElement), inPorts, outPorts) { }
    }

    /// <summary>
    /// Offers just two MaterialAspect values picked in CustomEnums, rather than handing over the
    /// whole enum type the way the EnumerationDD nodes do.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Material.Query")]
    [NodeName("Material Aspect")]
    [NodeDescription("Material aspect (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Material aspect as enumeration type.")]
    [IsDesignScriptCompatible]
    public class MaterialAspect : StringToEnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// The display label maps to the enum value, so the label "Physical (Structural)" yields
        /// MaterialAspect.Structural. Each call builds a new dictionary. A repeated key in the
        /// initializer would throw ArgumentException at construction.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>()
            {
                { "Physical (Structural)", Autodesk.Revit.DB.MaterialAspect.Structural },
                { "Thermal", Autodesk.Revit.DB.MaterialAspect.Thermal }
            };
        }
        public MaterialAspect() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public MaterialAspect(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }
    
    /// <summary>
    /// Maps short display labels to schema name strings, which are handed to StringDD as the
    /// values.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Appearance.Asset.Query")]
    [NodeName("Asset Schemas")]
    [NodeDescription("Asset schema values.")]
    [OutPortDescriptions("Asset schema as string.")]
    [IsDesignScriptCompatible]
    public class AssetSchema : StringDD
    {
        private const string OutputName = "Schema";
        internal static Dictionary<string, object> CustomEnums()
        {
            // Labels and values often differ. Wood yields HardwoodSchema, Layered yields
            // PrismLayeredSchema and Masonry yields MasonryCMUSchema, so anything reading the
            // output gets the value string, not the label.
            return new Dictionary<string, object>()
            {
                { "Ceramic", "CeramicSchema" },
                { "Concrete", "ConcreteSchema" },
                { "Generic", "GenericSchema" },
                { "Glazing", "GlazingSchema" },
                { "Layered", "PrismLayeredSchema" },
                { "Masonry", "MasonryCMUSchema" },
                { "Metal", "PrismMetalSchema" },
                { "Metalic Paint", "MetallicPaintSchema" },
                { "Mirror", "MirrorSchema" },
                { "Opaque", "PrismOpaqueSchema" },
                { "Plastic", "PlasticVinylSchema" },
                { "Solid Glass", "SolidGlassSchema" },
                { "Stone", "StoneSchema" },
                { "Transparent", "PrismTransparentSchema" },
                { "Wall Paint", "WallPaintSchema" },
                { "Water", "WaterSchema" },
                { "Wood", "HardwoodSchema" }
            };
        }
        public AssetSchema() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public AssetSchema(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }

    /// <summary>
    /// Offers refraction choices. Every value is a double literal, so each boxed object in the
    /// dictionary is a System.Double, matching the DoubleDD base.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Appearance.Query")]
    [NodeName("Transparency Refractions")]
    [NodeDescription("Transparency refraction values.")]
    [OutPortDescriptions("Transparency refraction as double.")]
    [IsDesignScriptCompatible]
    public class TransparencyRefraction : DoubleDD
    {
        private const string OutputName = "Refraction";
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>()
            {
                { "Air", 1.00 },
                { "Water", 1.33 },
                { "Alcohol", 1.36 },
                { "Quartz", 1.46 },
                { "Glass", 1.52 },
                { "Diamond", 2.30 }
            };
        }
        public TransparencyRefraction() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public TransparencyRefraction(
            IEnumerable<PortModel> inPorts, 
            IEnumerable<PortModel> outPorts
            ) : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }

    /// <summary>
    /// Values need not be unique, only keys: Desk Lamp Lens and Halogen Lamp Lens both yield
    /// 10000.0. Two labels can therefore lead to the same output.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Appearance.Query")]
    [NodeName("Self Illumination Luminances")]
    [NodeDescription("Self illumination luminance values.")]
    [OutPortDescriptions("Self illumination luminance as double.")]
    [IsDesignScriptCompatible]
    public class SelfIlluminationLuminance : DoubleDD
    {
        private const string OutputName = "Luminance";
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>()
            {
                { "Dim Glow", 10.0 },
                { "LED Panel", 100.0 },
                { "LED Screen", 140.0 },
                { "Cell Phone Screen", 200.0 },
                { "CRT Television", 250.0 },
                { "Lamp Shade Exterior", 1300.0 },
                { "Lamp Shade Interior", 2500.0 },
                { "Desk Lamp Lens", 10000.0 },
                { "Halogen Lamp Lens", 10000.0 },
                { "Frosted Bulb", 210000.0 }
            };
        }
        public SelfIlluminationLuminance() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public SelfIlluminationLuminance(
            IEnumerable<PortModel> inPorts, 
            IEnumerable<PortModel> outPorts
            ) : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }

    /// <summary>
    /// The whole numbers are written with decimals such as 1850.00, so they box as double for the
    /// DoubleDD base. Writing 1850 would box an int instead.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Appearance.Query")]
    [NodeName("Self Illumination Color Temperatures")]
    [NodeDescription("Self illumination color temperature values.")]
    [OutPortDescriptions("Self illumination color temperature as double.")]
    [IsDesignScriptCompatible]
    public class SelfIlluminationColorTemperatur : DoubleDD
    {
        private const string OutputName = "ColorTemperature";
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>()
            {
                { "Candle", 1850.00 },
                { "Incandescent Bulb", 2800.00 },
                { "Floodlight", 3400.00 },
                { "Moonlight", 4100.00 },
                { "Daylight Warm", 5000.00 },
                { "Daylight Cool", 6000.00 },
                { "Xenon Arc Lamp", 6420.00 },
                { "TV Screen", 9320.00 }
            };
        }
        public SelfIlluminationColorTemperatur() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public SelfIlluminationColorTemperatur(
            IEnumerable<PortModel> inPorts, 
            IEnumerable<PortModel> outPorts
            ) : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }

    /// <summary>
    /// Uses Physical as the display word for Revit's StructuralBehavior enum. The enum type itself
    /// is passed to the base in place of a hand-built dictionary.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Physical.Query")]
    [NodeName("Physical Behavior")]
    [NodeDescription("Physical behavior (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Physical behavior as enumeration type.")]
    [IsDesignScriptCompatible]
    public class PhysicalBehavior : EnumerationDD
    {
        private const string OutputName = "Enum";
        public PhysicalBehavior() : base(OutputName, typeof(Autodesk.Revit.DB.StructuralBehavior)) { }
        [JsonConstructor]
        public PhysicalBehavior(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.StructuralBehavior), inPorts, outPorts) { }
    }

    /// <summary>
    /// Follows the same pattern as PhysicalBehavior, passing the StructuralAssetClass enum type.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Physical.Query")]
    [NodeName("Physical Type")]
    [NodeDescription("Physical type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Physical type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class PhysicalType : EnumerationDD
    {
        private const string OutputName = "Enum";
        public PhysicalType() : base(OutputName, typeof(Autodesk.Revit.DB.StructuralAssetClass)) { }
        [JsonConstructor]
        public PhysicalType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.StructuralAssetClass), inPorts, outPorts) { }
    }

    /// <summary>
    /// The codes 0 to 4 are int literals, so they box as int for the IntegerDD base. They are
    /// passed on as written, and nothing here checks them against any Revit type.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Physical.Query")]
    [NodeName("Wood Constructions")]
    [NodeDescription("Wood construction values.")]
    [OutPortDescriptions("Wood construction as integer.")]
    [IsDesignScriptCompatible]
    public class WoodConstruction : IntegerDD
    {
        private const string OutputName = "Construction";
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>()
            {
                { "Natural", 0 },
                { "Glued", 1 },
                { "Glued KertoS", 2 },
                { "Glued KertoQ", 3 },
                { "LVL", 4 }
            };
        }
        public WoodConstruction() : base(OutputName, CustomEnums()) { }
        [JsonConstructor]
        public WoodConstruction(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }

    /// <summary>
    /// Passes the ThermalMaterialType enum type, mirroring PhysicalType on the thermal side.
    /// </summary>
    [NodeCategory("Orchid—Revit Material.Thermal.Query")]
    [NodeName("Thermal Type")]
    [NodeDescription("Thermal type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Thermal type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ThermalType : EnumerationDD
    {
        private const string OutputName = "Enum";
        public ThermalType() : base(OutputName, typeof(Autodesk.Revit.DB.ThermalMaterialType)) { }
        [JsonConstructor]
        public ThermalType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.ThermalMaterialType), inPorts, outPorts) { }
    }
}
