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
    [NodeName("Schedule Field Display Types")]
    [NodeDescription("Schedule field display type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Schedule field display type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ScheduleFieldDisplayType : EnumerationDD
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
        public ScheduleFieldDisplayType() : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.ScheduleFieldDisplayType))
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public ScheduleFieldDisplayType(IEnumerable<PortModel> inPorts,
                                        IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.ScheduleFieldDisplayType),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}
