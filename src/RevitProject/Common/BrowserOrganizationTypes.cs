/*
 * Dynamo dropdown node, declared as BrowserOrganization, that exposes Revit's
 * BrowserOrganizationType enumeration through EnumerationDD with an output port named "Enum".
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System;
using System.Collections.Generic;

namespace Orchid.E.RevitProject.Common
{
    /// <summary>
    /// Generates Dynamo string to Revit BrowserOrganizationType enumeration DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Common.BrowserOrganization.Query")]
    [NodeName("Browser Organization Types")]
    [NodeDescription("Browser organization type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Browser organization type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class BrowserOrganization : EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// Constructor for a node placed from the library; passes the Revit enum type and port name
        /// to the base.
        /// </summary>
        public BrowserOrganization() : base(OutputName, typeof(Autodesk.Revit.DB.BrowserOrganizationType)) { }

        /// <summary>
        /// Json.NET loading path; keep the type and name identical to the default constructor so a
        /// reopened graph matches a new node.
        /// </summary>
        [JsonConstructor]
        public BrowserOrganization(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.BrowserOrganizationType), inPorts, outPorts) { }
    }
}
