using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Orchid.E.Internals
{
    /// <summary>
    /// String drop-down whose values are enumeration members: the output is the member's name.
    /// </summary>
    public abstract class StringToEnumerationDD : StringDD
    {
        /// <summary>
        /// Adds no behaviour. StringDD stores each enum member as its ToString text, so
        /// ImportPlacement.Site outputs "Site".
        /// </summary>
        public StringToEnumerationDD(string outputName, Dictionary<string, object> customEnum) : base(outputName, customEnum) { }

        [JsonConstructor]
        public StringToEnumerationDD(string outputName, Dictionary<string, object> customEnum, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(outputName, customEnum, inPorts, outPorts) { }
    }
}
