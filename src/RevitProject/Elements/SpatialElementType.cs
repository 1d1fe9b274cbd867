/*
 * Declares a Dynamo library node for the Revit SpatialElementType enumeration. The enumeration
 * base class receives only the output name and the enum type.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

using System;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.SpatialElement.Query")]
    [NodeName("SpatialElement Types")]
    [NodeDescription("Spatial element type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Spatial element type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class SpatialElementType : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is fully qualified because the bare name SpatialElementType means this node
        /// class inside its own body.
        /// </summary>
        public SpatialElementType() : base(OutputName, typeof(Autodesk.Revit.DB.SpatialElementType)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor when restoring a saved graph with its ports. Keep
        /// the type matching the other constructor.
        /// </summary>
        [JsonConstructor]
        public SpatialElementType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.SpatialElementType), inPorts, outPorts) { }
    }
}
