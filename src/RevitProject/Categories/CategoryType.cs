/*
 * Dynamo dropdown node exposing Revit's CategoryType enumeration by passing that enum type and the
 * output port name to EnumerationDD.
 */
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using Orchid.E.Internals;
using System;
using System.Collections.Generic;

namespace Orchid.E.RevitProject.Categories
{
    /// <summary>
    /// Generates Dynamo string to Revit CategoryType enumeration DesignScript node
    /// </summary>
    [NodeCategory("Orchid—Revit Project.Categories.Category.Query")]
    [NodeName("Category Types")]
    [NodeDescription("Category type (Autodesk.Revit) enumeration values.")]
    [OutPortDescriptions("Category type as enumeration type.")]
    [IsDesignScriptCompatible]
    public class CategoryType : Internals.EnumerationDD
    {
        private const string OutputName = "Enum";
        /// <summary>
        /// The enum is fully qualified because inside this class the bare name CategoryType refers
        /// to the class itself.
        /// </summary>
        public CategoryType() : base(OutputName, typeof(Autodesk.Revit.DB.CategoryType)) { }

        /// <summary>
        /// Json.NET loading path, using the same port name and enum type as the default
        /// constructor.
        /// </summary>
        [JsonConstructor]
        public CategoryType(IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts) : base(OutputName, typeof(Autodesk.Revit.DB.CategoryType), inPorts, outPorts) { }
    }
}
