/*
 * Supplies StringDD with a fixed table of appearance schema labels and the schema names they map
 * to. The node lists the labels and outputs the matching schema name as a string.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System.Collections.Generic;

namespace Orchid.E.RevitMaterial
{
    [NodeCategory("Orchid.RevitMaterial.AppearanceAsset")]
    [NodeName("Appearance Schema")]
    [NodeDescription("Dropdown for appearance schema")]
    [OutPortDescriptions("Appearance schema as string")]
    [IsDesignScriptCompatible]
    public class AppearanceSchema : StringDD
    {
        private const string OutputName = "Schema";

        /// <summary>
        /// Each call builds a new dictionary, so every node instance owns its own table. A label
        /// such as "Layered" maps to "PrismLayeredSchema", and that value is the string that
        /// reaches the graph.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums() =>
            new Dictionary<string, object>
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
                { "Wood", "HardwoodSchema" },
            };

        public AppearanceSchema() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// Used for deserialization with saved ports; it rebuilds the same fixed table instead of
        /// taking entries from the saved data.
        /// </summary>
        [JsonConstructor]
        public AppearanceSchema(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, CustomEnums(), inPorts, outPorts) { }
    }
}
