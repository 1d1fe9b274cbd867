using System;
using System.Collections.Generic;

using Autodesk.Revit;

using Dynamo.Graph.Nodes;

using Newtonsoft.Json;

using Orchid.E.Internals;

namespace Orchid.E.RevitProject.Schedules
{
    /// <summary>
    /// Node definition.
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Schedules.Schedule.Query")]
    [NodeName("Fit Direction Types")]
    [NodeDescription("Fit direction type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Fit direction type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class FitDirectionType : EnumerationDD
    {
        #region internal properties

        /// <summary>
        /// Out-port name.
        /// </summary>
        private const string OutputName = "Enum";

        #endregion

        #region constructors

        /// <summary>
        /// Initialize a new instance of the class.
        /// </summary>
        public FitDirectionType() : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.FitDirectionType))
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public FitDirectionType(IEnumerable<PortModel> inPorts,
                                IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.FitDirectionType),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}
