/*
 * Holds a list of charge mappings and a list of charge groups and uses them to pick charge items.
 * Items can be picked by group or subgroup name, or by matching a mapping's Name to an item's
 * ChargeIdentifier text. A filter also keeps items that the mappings do not rule out. The mapping
 * list must be set before any lookup, and the group list must be set before filtering mapped items
 * with non-zero amounts.
 */
using System.Collections.Generic;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.Charges
{
    public class ChargeMappings
    {
        private List<ChargeMap> chargemappingslist;
        private List<ChargeGroup> chargegroups;

        public List<ChargeMap> ChargeMappingList
        {
            get { return chargemappingslist; }
            set { chargemappingslist = value; }
        }

        public List<ChargeGroup> ChargeGroups
        {
            get { return chargegroups; }
            set { chargegroups = value; }
        }

        public List<ChargeMap> GetMappingSubListByGroupName(string groupName)
        {
            return chargemappingslist.FindAll(cm => cm.DisplayGroup == groupName);
        }

        public List<ChargeMap> GetMappingSubListBySubGroupName(string subGroupName)
        {
            return chargemappingslist.FindAll(cm => cm.SubGroup == subGroupName);
        }

        /// <summary>
        /// Walks the mappings in order and takes the first item whose ChargeIdentifier text equals
        /// the mapping name, so the result follows mapping order. A mapping with no matching item
        /// is skipped, and an item is added once for each mapping that names it.
        /// </summary>
        public List<ChargeItem> GetChargeItemsByGroupMappings(List<ChargeMap> groupMappings, List<ChargeItem> chargesList)
        {
            List<ChargeItem> items = new List<ChargeItem>();
            foreach (ChargeMap map in groupMappings)
            {
                string mappingName = map.Name;
                ChargeItem item = chargesList.Find(ci => ci.ChargeIdentifier.ToString() == mappingName);
                if (item != null)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// An item with no mapping is always returned. A mapped item drops out when all its amounts
        /// are zero, when its display group is not found, or when the group suffix N, Y or T
        /// matches a non-zero non-taxable, taxable or aggregate amount. For example, a mapped item
        /// with taxable 5 and other amounts 0 is dropped in a group with suffix Y but returned in a
        /// group with suffix N.
        /// </summary>
        public List<ChargeItem> GetChargeItemExclusionsList(List<ChargeItem> chargesList)
        {
            List<ChargeItem> excludeItems = new List<ChargeItem>();
            foreach (ChargeItem item in chargesList)
            {
                bool exclude = false;

                string mappingName = item.ChargeIdentifier.ToString();

                ChargeMap mapping = chargemappingslist.Find(map => map.Name == mappingName);
                if (mapping != null)
                {
                    exclude = true;

                    if (!ChargeIsZero(item))
                    {
                        ChargeGroup grp = chargegroups.Find(grp1 => grp1.Name == mapping.DisplayGroup);
                        if (grp != null)
                        {
                            exclude = false;

                            if (!CommonFunctions.IsZero(item.ChargeNonTaxableAmount) && grp.ChargeSuffix == "N")
                            {
                                exclude = true;
                            }
                            if (!exclude && !CommonFunctions.IsZero(item.ChargeTaxableAmount) && grp.ChargeSuffix == "Y")
                            {
                                exclude = true;
                            }
                            if (!exclude && !CommonFunctions.IsZero(item.ChargeAggregateAmount) && grp.ChargeSuffix == "T")
                            {
                                exclude = true;
                            }
                        }
                    }
                }

                if (!exclude)
                {
                    excludeItems.Add(item);
                }
            }

            return excludeItems;
        }

        /// <summary>
        /// Compares each amount with 0 directly rather than through CommonFunctions.IsZero.
        /// </summary>
        private bool ChargeIsZero(ChargeItem charge)
        {
            return (charge.ChargeTaxableAmount == 0 &&
                    charge.ChargeNonTaxableAmount == 0 &&
                    charge.ChargeAggregateAmount == 0);
        }
    }
}
