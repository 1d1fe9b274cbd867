/*
 * Defines a Dynamo node that lists Revit's four light shapes: point, line, rectangle and circle.
 * Both constructors give StringToEnumerationDD the same table.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Lighting;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;

namespace Orchid.E.RevitProject.Elements
{
    [NodeCategory("Orchid—Revit Project.Elements.FamilyType.Query")]
    [NodeName("Light Shape Styles")]
    [NodeDescription("Light shape style (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Light shape style as enumeration type.")]
    [IsDesignScriptCompatible]
    public class LightShapeStyle : StringToEnumerationDD
    {
        private const string OutputName = "Enum";

        /// <summary>
        /// Here the labels match the enum member names, so "Circle" gives LightShapeStyle.Circle.
        /// Writing the enum in full avoids a clash with this class's own name.
        /// </summary>
        internal static Dictionary<string, object> CustomEnums()
        {
            return new Dictionary<string, object>
            {
                {"Point", Autodesk.Revit.DB.Lighting.LightShapeStyle.Point},
                {"Line", Autodesk.Revit.DB.Lighting.LightShapeStyle.Line},
                {"Rectangle", Autodesk.Revit.DB.Lighting.LightShapeStyle.Rectangle},
                {"Circle", Autodesk.Revit.DB.Lighting.LightShapeStyle.Circle}
            };
        }

        public LightShapeStyle() : base(OutputName, CustomEnums()) { }

        /// <summary>
        /// This is the load path for saved graphs, and it receives their stored ports.
        /// </summary>
        [JsonConstructor]
        public LightShapeStyle(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) :
            base(OutputName, CustomEnums(), inPorts, outPorts)
        {
        }
    }
}
