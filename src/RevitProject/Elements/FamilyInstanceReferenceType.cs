/*
 * Declares a Dynamo library node for the Revit FamilyInstanceReferenceType enumeration. The
 * enumeration base class receives only the output name and the enum type, and this class has no
 * logic of its own.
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
    [NodeCategory("Orchid—Revit Project.Elements.FamilyInstance.Query")]
    [NodeName("FamilyInstance ReferenceTypes")]
    [NodeDescription("Family instance reference type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Family instance reference type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class FamilyInstanceReferenceType : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is fully qualified because the bare name FamilyInstanceReferenceType resolves
        /// to this node class, not to the Revit type.
        /// </summary>
        public FamilyInstanceReferenceType() : base(OutputName, typeof(Autodesk.Revit.DB.FamilyInstanceReferenceType)) { }
        /// <summary>
        /// Newtonsoft.Json uses this constructor when a saved graph is loaded, passing the stored
        /// ports. It must give the same name and type as the parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public FamilyInstanceReferenceType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.FamilyInstanceReferenceType), inPorts, outPorts) { }
    }
}
