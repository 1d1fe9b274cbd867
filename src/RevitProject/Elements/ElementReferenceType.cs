/*
 * Declares a Dynamo library node for the Revit ElementReferenceType enumeration. The enumeration
 * base class receives only the output name and the enum type, and this class adds no logic.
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
    [NodeCategory("Orchid—Revit Project.Elements.Element.Query")]
    [NodeName("Element ReferenceTypes")]
    [NodeDescription("Element reference type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Element reference type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ElementReferenceType : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is fully qualified because the bare name ElementReferenceType resolves to this
        /// node class, not to the Revit type.
        /// </summary>
        public ElementReferenceType() : base(OutputName, typeof(Autodesk.Revit.DB.ElementReferenceType)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor to restore the node from a saved graph with its
        /// stored ports. Keep its name and type matching the parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public ElementReferenceType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.ElementReferenceType), inPorts, outPorts) { }
    }
}
