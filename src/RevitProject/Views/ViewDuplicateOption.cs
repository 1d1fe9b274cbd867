/*
 * Declares a Dynamo library node for the Revit ViewDuplicateOption enumeration. The enumeration
 * base class receives only the output name and the enum type, and this class has no logic of its
 * own.
 */
using System.Collections.Generic;

using Autodesk.DesignScript.Runtime;

using Autodesk.Revit.DB;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

using System;

namespace Orchid.E.RevitProject.Views
{
    [NodeCategory("Orchid—Revit Project.Views.View.Query")]
    [NodeName("View Duplicate Options")]
    [NodeDescription("View duplicate option (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("View duplicate option as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ViewDuplicateOption : EnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// The enum is fully qualified because the bare name ViewDuplicateOption resolves to this
        /// node class.
        /// </summary>
        public ViewDuplicateOption() : base(OutputName, typeof(Autodesk.Revit.DB.ViewDuplicateOption)) { }
        /// <summary>
        /// Newtonsoft.Json calls this constructor with the ports stored in a saved graph. It needs
        /// the same type as the parameterless constructor.
        /// </summary>
        [JsonConstructor]
        public ViewDuplicateOption(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.ViewDuplicateOption), inPorts, outPorts) { }
    }
}
