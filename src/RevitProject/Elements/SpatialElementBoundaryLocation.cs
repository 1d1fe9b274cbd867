/*
 * Declares a Dynamo library node for the Revit SpatialElementBoundaryLocation enumeration. The
 * enumeration base class receives only the output name and the enum type, and this class adds no
 * behavior.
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
    [NodeName("SpatialElement BoundaryLocations")]
    [NodeDescription("Spatial element boundary location (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Spatial element boundary location as enumeration type.")]
    [IsDesignScriptCompatible]
    public class SpatialElementBoundaryLocation : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is fully qualified because the bare name SpatialElementBoundaryLocation
        /// resolves to this node class, not to the Revit type.
        /// </summary>
        public SpatialElementBoundaryLocation() : base(OutputName, typeof(Autodesk.Revit.DB.SpatialElementBoundaryLocation)) { }
        /// <summary>
        /// Newtonsoft.Json calls this constructor with the ports stored in a saved graph. It must
        /// hand the base the same name and type as the parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public SpatialElementBoundaryLocation(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.SpatialElementBoundaryLocation), inPorts, outPorts) { }
    }
}
