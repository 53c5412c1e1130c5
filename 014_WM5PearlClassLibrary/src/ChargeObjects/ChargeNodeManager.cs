/*
 * Builds a tree of charge nodes from a charge mapping file embedded in this assembly and a list of
 * charge items. GetChargeNodes loads the mappings first, then makes one top-level
 * ChargeSummaryNode per charge group. Mapped items go under that node directly, or under a
 * sub-group summary node when their map names a SubGroup. Each item becomes a ChargeItemNode whose
 * Parent points back at its summary node. A second pass hangs the items the mappings exclude under
 * the group named "Unallocated", so that pass depends on the nodes built by the first one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using VelreNexMessageLibrary.Charges;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.ChargeObjects
{
    using ChargeItem = VelreNexMessageLibrary.Charges.ChargeItem;

    /// <summary>
    /// Helper class that is used to prepare the charge nodes tree. It connects
    /// the parent and child nodes together and also attaches the charge items
    /// to there respective charge map nodes to be used later in the 
    /// charge worksheet reconcile panel.
    /// </summary>
    public static class ChargeNodeManager
    {
        /// <summary>
        /// The incoming mappings value is ignored and always replaced by a fresh load from the
        /// resource. A null chargesList still loads the mappings but returns an empty node list.
        /// </summary>
        public static List<ChargeNodeBase> GetChargeNodes(List<ChargeItem> chargesList, ref ChargeMappings mappings)
        {
            mappings = GetChargeMappings();
            List<ChargeNodeBase> nodes = new List<ChargeNodeBase>();
            if (chargesList != null)
            {
                AssignKnownChargeItemNodes(nodes, mappings, chargesList);
                AssignUnknownChargeItemNodes(nodes, mappings, chargesList);
            }
            return nodes;
        }

        private static void AssignKnownChargeItemNodes(List<ChargeNodeBase> chargeNodes, ChargeMappings mappings, List<ChargeItem> chargesList)
        {
            foreach (ChargeGroup group in mappings.ChargeGroups)
            {
                ChargeNodeBase node = new ChargeSummaryNode();
                node.Name = group.Name;
                node.GroupSetup = group;
                node.ChildNodes = new List<ChargeNodeBase>();

                // Example: maps A (sub-group S), B (sub-group S) and C (no sub-group) give the
                // group node a child S holding items A and B, plus item C directly under the group
                // node.
                List<ChargeMap> mapping = mappings.GetMappingSubListByGroupName(group.Name);
                foreach (ChargeMap map in mapping)
                {
                    if (!string.IsNullOrEmpty(map.SubGroup))
                    {
                        string subGroupName = map.SubGroup;
                        // Only the first map naming a sub-group creates its node, because the
                        // sub-list fetched for it already covers every map in that sub-group.
                        // Later maps with the same SubGroup are found here and skipped.
                        ChargeNodeBase currentNode = node.ChildNodes.Find(cn => (cn.Name == subGroupName));
                        if (currentNode == null)
                        {
                            List<ChargeMap> submap = mappings.GetMappingSubListBySubGroupName(map.SubGroup);
                            ChargeNodeBase newNode = new ChargeSummaryNode();
                            newNode.Name = map.SubGroup;
                            // The sub-group node shares the group's setup, so its ChargeSuffix
                            // picks the same amount column as the group node.
                            newNode.GroupSetup = node.GroupSetup;
                            newNode.ChildNodes = new List<ChargeNodeBase>();
                            foreach (ChargeMap submapItem in submap)
                            {
                                string submapName = submapItem.Name;
                                // Items are matched by the string form of ChargeIdentifier against
                                // the map name, and the first match wins. A sub-group node whose
                                // maps match no item is still added, with an empty child list.
                                ChargeItem mciItem = chargesList.Find(mci => mci.ChargeIdentifier.ToString() == submapName);
                                if (mciItem != null)
                                {
                                    AssignChargeItemToChargeNode(mciItem, (ChargeSummaryNode)newNode, submapItem);
                                }
                            }
                            node.ChildNodes.Add(newNode);
                        }
                    }
                    else
                    {
                        string mapName = map.Name;
                        ChargeItem mciItem = chargesList.Find(mci => mci.ChargeIdentifier.ToString() == mapName);
                        if (mciItem != null)
                        {
                            // The cast holds because every group node is created as a
                            // ChargeSummaryNode above.
                            AssignChargeItemToChargeNode(mciItem, (ChargeSummaryNode)node, map);
                        }
                    }
                }
                chargeNodes.Add(node);
            }
        }

        private static void AssignUnknownChargeItemNodes(List<ChargeNodeBase> chargeNodes, ChargeMappings mappings, List<ChargeItem> chargesList)
        {
            List<ChargeItem> nonmappingitems = mappings.GetChargeItemExclusionsList(chargesList);
            ChargeNodeBase parentNode = chargeNodes.Find(cnb => cnb.Name == "Unallocated");
            // This replaces the child list built in the known pass, so any items mapped into the
            // Unallocated group there are dropped from the tree.
            parentNode.ChildNodes = new List<ChargeNodeBase>();

            foreach (ChargeItem item in nonmappingitems)
            {
                // These children get a null ChargeMapping, so ChargeSummaryNode.GetValue always
                // includes them in its sum.
                AssignChargeItemToChargeNode(item, (ChargeSummaryNode)parentNode, null);
            }
        }

        private static void AssignChargeItemToChargeNode(ChargeItem chargeDetail, ChargeSummaryNode parent, ChargeMap map)
        {
            ChargeNodeBase childNode = new ChargeItemNode();
            {
                childNode.Name = chargeDetail.ChargeIdentifier.ToString(); 
                childNode.Parent = parent;
                childNode.ChargeDetail = chargeDetail;
                childNode.ChargeMapping = map;
            }

            // A group-total map also makes the item the parent's ChargeDetail, so the parent
            // reports that item's amount instead of summing its children. If several group-total
            // items share one parent, the last one assigned wins. The item is still added as a
            // child as well.
            if (map != null && map.IsGroupTotal)
            {
                parent.ChargeDetail = chargeDetail;
            }

            parent.ChildNodes.Add(childNode);
        }

        /// <summary>
        /// This function actively gets the charge mappings from an embedded resource.
        /// </summary>
        /// <returns>Charge mappings object.</returns>
        private static ChargeMappings GetChargeMappings()
        {
            ChargeMappings mappings;

            Assembly asm = typeof(ChargeNodeManager).Assembly;
            string asmName = asm.GetName().Name;
            // The resource name is assembly name, folder and file joined by dots. For example, an
            // assembly named WM5PearlClassLibrary gives
            // "WM5PearlClassLibrary.ChargeObjects.ChargeMappings.xml".
            string prefix = MakePrefix(asmName, "ChargeObjects");

            Stream xmlData = GetXml(asm, prefix, "ChargeMappings.xml");
            // Nothing is cached, so every GetChargeNodes call reads and deserialises the resource
            // again.
            mappings = Serialiser.LoadFrom<ChargeMappings>(xmlData);

            return mappings;
        }

        private static string MakePrefix(string assembly, string directory)
        {
            return string.Format("{0}.{1}.", assembly, directory);
        }

        #region Xml Resource section

        /// <summary>
        /// Gets an xml stream from an assembly resource.
        /// </summary>
        /// <param name="asm"></param>
        /// <param name="prefix"></param>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public static Stream GetXml(Assembly asm, string prefix, string resourceName)
        {
            // GetManifestResourceStream returns null for an unknown name. That null is turned into
            // an ApplicationException naming only the resource name, without the prefix. The
            // returned stream belongs to the caller.
            Stream str = asm.GetManifestResourceStream(prefix + resourceName);
            if (str == null)
            {
                throw new ApplicationException(String.Format("There is no xml resource called {0}", resourceName));
            }
            return str;
        }

        #endregion

    }
}
