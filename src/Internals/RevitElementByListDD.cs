/*
 * Element drop-down that lists a collection handed in by the subclass instead of one class's
 * elements. Both constructors pass null as the class to the base, store the collection and then
 * call PopulateDropDownItems.
 */
using Autodesk.Revit.DB;
using Dynamo.Graph.Nodes;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Orchid.E.Internals
{
    /// <summary>
    /// Element drop-down over the collection that the node hands in.
    /// </summary>
    public abstract class RevitElementByListDD : RevitElementByClassDD
    {
        public RevitElementByListDD(string outputName, IEnumerable<Element> collection) : base(outputName, null)
        {
            ElementCollection = collection;
            PopulateDropDownItems();
        }

        [JsonConstructor]
        public RevitElementByListDD(string outputName, IEnumerable<Element> collection, IEnumerable<PortModel> inPorts, IEnumerable<PortModel> outPorts)
            : base(outputName, null, inPorts, outPorts)
        {
            ElementCollection = collection;
            PopulateDropDownItems();
        }
    }
}
