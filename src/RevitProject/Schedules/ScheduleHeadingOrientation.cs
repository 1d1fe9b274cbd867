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
    [NodeName("Schedule Heading Orientations")]
    [NodeDescription("Schedule heading orientation (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Schedule heading orientation as enumeration type.")]
    [IsDesignScriptCompatible]
    public class ScheduleHeadingOrientation : EnumerationDD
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
        public ScheduleHeadingOrientation() : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.ScheduleHeadingOrientation))
        { }

        /// <summary>
        /// Populate class via serialization.
        /// </summary>
        /// <param name="inPorts">In-ports.</param>
        /// <param name="outPorts">Out-ports.</param>
        [JsonConstructor]
        public ScheduleHeadingOrientation(IEnumerable<PortModel> inPorts,
                                          IEnumerable<PortModel> outPorts) : base(
            outputName: OutputName,
            type: typeof(Autodesk.Revit.DB.ScheduleHeadingOrientation),
            inPorts: inPorts,
            outPorts: outPorts)
        { }

        #endregion
    }
}
