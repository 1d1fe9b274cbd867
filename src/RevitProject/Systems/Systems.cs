/*
 * Defines Dynamo nodes for Revit MEP systems. Two of them, MEPSystem and MEPSystemType, take
 * elements by class from the current document. Five hand an enum type to their base: system
 * classification, part type, and the duct, pipe and electrical system types from the Mechanical,
 * Plumbing and Electrical namespaces. Each class pairs a parameterless constructor with a
 * JsonConstructor overload that takes saved ports. Both constructors give the base the same output
 * name and type, so a loaded node matches a newly placed one.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Dynamo.Graph.Nodes;
using Orchid.E.Internals;
using Orchid.RevitProject.Common;


namespace Orchid.E.RevitProject.Systems
{
    /// <summary>
    /// Collects MEP systems by their Revit class, and outputs them under the name System.
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Systems.MEPSystem.Query")]
    [NodeName("MEP Systems")]
    [NodeDescription("MEP Systems in current document.")]
    [OutPortDescriptions("MEP System as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class MEPSystem : RevitElementByClassDD
    {
        private const string OutputName = "System";
        /// <summary>
        /// Revit's type must be fully qualified because this class is also named MEPSystem. Inside
        /// it, a bare typeof(MEPSystem) would name this node class instead.
        /// </summary>
        public MEPSystem() : base(OutputName, typeof(Autodesk.Revit.DB.MEPSystem)) { }
        [JsonConstructor]
        public MEPSystem(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.MEPSystem), inPorts, outPorts) { }
    }

    [NodeCategory("Orchid—Revit Project.Systems.MEPSystemType.Query")]
    [NodeName("MEP System Types")]
    [NodeDescription("MEP System Types in current document.")]
    [OutPortDescriptions("MEP SystemType as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class MEPSystemType : RevitElementByClassDD
    {
        private const string OutputName = "SystemType";
        /// <summary>
        /// Revit's type must be qualified for the same reason: the node class shares the name
        /// MEPSystemType.
        /// </summary>
        public MEPSystemType() : base(OutputName, typeof(Autodesk.Revit.DB.MEPSystemType)) { }
        [JsonConstructor]
        public MEPSystemType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.MEPSystemType), inPorts, outPorts) { }
    }

    [NodeCategory("Orchid—Revit Project.Systems.MEPSystem.Query")]
    [NodeName("MEP System Classifications")]
    [NodeDescription("MEP system classification (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("MEP system classification as enumeration type.")]
    [IsDesignScriptCompatible]
    public class MEPSystemClass : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// Passes Revit's MEPSystemClassification enum. The node's own name is shorter, so no clash
        /// arises here.
        /// </summary>
        public MEPSystemClass() : base(OutputName, typeof(Autodesk.Revit.DB.MEPSystemClassification)) { }
        [JsonConstructor]
        public MEPSystemClass(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.MEPSystemClassification), inPorts, outPorts) { }
    }

    [NodeCategory("Orchid—Revit Project.Systems.MEPSystem.Query")]
    [NodeName("MEP Part Types")]
    [NodeDescription("MEP part type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("MEP part type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class PartType : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// Spelled out because the node class is also called PartType. The bare name would resolve
        /// to this class, not Revit's enum.
        /// </summary>
        public PartType() : base(OutputName, typeof(Autodesk.Revit.DB.PartType)) { }
        [JsonConstructor]
        public PartType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.PartType), inPorts, outPorts) { }
    }

    [NodeCategory("Orchid—Revit Project.Systems.Mechanical.Query")]
    [NodeName("Duct System Types")]
    [NodeDescription("Duct system type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Duct system type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class DuctSystemType : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// DuctSystemType lives in Autodesk.Revit.DB.Mechanical, and this node shares its name, so
        /// the namespace must be written out.
        /// </summary>
        public DuctSystemType() : base(OutputName, typeof(Autodesk.Revit.DB.Mechanical.DuctSystemType)) { }
        [JsonConstructor]
        public DuctSystemType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.Mechanical.DuctSystemType), inPorts, outPorts) { }
    }

    [NodeCategory("Orchid—Revit Project.Systems.Piping.Query")]
    [NodeName("Pipe System Types")]
    [NodeDescription("Pipe system type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Pipe system type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class PipeSystemType : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// PipeSystemType lives in the Plumbing namespace, and this node shares its name, so it
        /// needs the same full qualification.
        /// </summary>
        public PipeSystemType() : base(OutputName, typeof(Autodesk.Revit.DB.Plumbing.PipeSystemType)) { }
        [JsonConstructor]
        public PipeSystemType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.Plumbing.PipeSystemType), inPorts, outPorts) { }
    }

    [NodeCategory("Orchid—Revit Project.Systems.Electrical.Query")]
    [NodeName("Electrical System Types")]
    [NodeDescription("Electrical system type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Electrical system type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ElectricalSystemType : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// ElectricalSystemType lives in the Electrical namespace, and this node shares its name,
        /// so it is also fully qualified.
        /// </summary>
        public ElectricalSystemType() : base(OutputName, typeof(Autodesk.Revit.DB.Electrical.ElectricalSystemType)) { }
        [JsonConstructor]
        public ElectricalSystemType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(OutputName, typeof(Autodesk.Revit.DB.Electrical.ElectricalSystemType), inPorts, outPorts) { }
    }
}
