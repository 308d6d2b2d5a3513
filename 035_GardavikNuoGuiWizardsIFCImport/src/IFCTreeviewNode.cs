/*
 * Tree node that shows an XML element as "Name - Value" and keeps its numeric id, plus helpers
 * that build a tree from XML and flatten a subtree. PopulateNodes recurses through elements and
 * creates a node only for elements that have a name child. The children of nameless elements are
 * attached to the nearest named ancestor's collection. GetNodeList walks a node and all its
 * descendants depth-first, parent before children.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using Infragistics.Win.UltraWinTree;

namespace Gardavik.NuoGui.Wizards.IFCImport
{
    /// <summary>
    /// Summary description for IFCTreeview.
    /// </summary>
    internal class IFCTreeviewNode : UltraTreeNode
    {
        public IFCTreeviewNode(string name, string value, long id)
        {
            Name = name;
            Value = value;
            Id = id;
        }

        [Localizable(false)]
        public override string Text
        {
            // Text is built on every read from Name and Value, whose setters are private, so it
            // never changes after construction.
            get { return Name + " - " + Value; }
        }

        public string Value { get; private set; }

        public string Name { get; private set; }

        public long Id { get; private set; }

        public static void PopulateNodes(XElement item, ref TreeNodesCollection parentnodes)
        {
            // The id attribute is optional and a missing one gives id 0; a present but non-numeric
            // value makes long.Parse throw.
            XAttribute idXattribute = item.Attribute(@"id");

            XElement name = item.Element(@"name");
            if (name != null)
            {
                long id = 0;
                if (idXattribute != null)
                    id = long.Parse(idXattribute.Value);

                // The node name is the element's tag: <space id="5"><name>Hall</name></space>
                // gives the text "space - Hall" and id 5.
                var elementNode = new IFCTreeviewNode(item.Name.ToString(), name.Value, id)
                {
                    Expanded = true
                };

                parentnodes.Add(elementNode);
                TreeNodesCollection nnodes = elementNode.Nodes;

                // The name element itself is also visited; it has no name child and no child
                // elements, so it adds nothing.
                foreach (var child in item.Elements())
                {
                    PopulateNodes(child, ref nnodes);
                }
            }
            else
            {
                // Elements without a name child get no node of their own, but their children are
                // added at the same level.
                foreach (var child in item.Elements())
                {
                    PopulateNodes(child, ref parentnodes);
                }
            }
        }

        public static List<IFCTreeviewNode> GetNodeList(IFCTreeviewNode node)
        {
            var nodelist = new List<IFCTreeviewNode>();
            CollectNodes(node, ref nodelist);

            return nodelist;
        }

        private static void CollectNodes(IFCTreeviewNode node, ref List<IFCTreeviewNode> nodelist)
        {
            // Pre-order: the node first, then each subtree. The foreach cast throws if a child is
            // not an IFCTreeviewNode.
            nodelist.Add(node);
            foreach (IFCTreeviewNode childNode in node.Nodes)
            {
                CollectNodes(childNode, ref nodelist);
            }
        }
    }
}
