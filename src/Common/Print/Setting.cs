/*
 * Defines a Dynamo node for PrintSetting elements. Both constructors only pass the output port
 * name and the Revit PrintSetting type to RevitElementByClassDD.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using ProtoCore.AST.AssociativeAST;

namespace Orchid.E.Common.Print
{
    [NodeCategory("Orchid—Core.Common.Print.Query")]
    [NodeName("Print Settings")]
    [NodeDescription("Print settings in current document.")]
    [OutPortDescriptions("Print setting as Dynamo type.")]
    [IsDesignScriptCompatible]
    public class Setting : RevitElementByClassDD
    {
        private const string OutputName = "PrintSetting";

        /// <summary>
        /// PrintSetting here resolves to Autodesk.Revit.DB.PrintSetting through the using
        /// directive, and the JSON constructor passes the same type.
        /// </summary>
        public Setting() : base(OutputName, typeof(PrintSetting)) { }

        [JsonConstructor]
        public Setting(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, typeof(PrintSetting), inPorts, outPorts)
        {
        }
    }
}
