using System.Collections.Generic;
using System.IO;
using System.Xml;
using VelreNexMessageLibrary.Charges;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.BaseClasses
{
    /// <summary>
    /// Response base that pulls the charge elements out of the raw XML into ChargeItems and then
    /// adjusts them.
    /// </summary>
    public abstract class ChargesResponseBase : DetailedResponseBase
    {
        private List<ChargeItem> chargeslist;

        /// <summary>
        /// The collection of ChargeItems received from partners
        /// </summary>
        public List<ChargeItem> ChargesList
        {
            get { return chargeslist; }
            set { chargeslist = value; }
        }

        /// <summary>
        /// Automatically check whether the request was a net-rate request
        /// </summary>
        public bool IsNetRate
        {
            get {
                return Validation.IsNetRate(ReceiptType);
            }
        }
        
        /// <summary>
        /// Add additional ChargeItems which are returned in the PartnerResponse, but not in the XML received from the partners.
        /// </summary>
        public void AddAdditionalChargeItems()
        {
            // ChargesList must be set before this call, or Add throws on a null list.
            double nonWaivableExcessAmount = CommonFunctions.GetDoubleValue(NonWaivableExcess);
            // Only a nonzero excess becomes a charge line, so a missing or zero value adds
            // nothing.
            if (!CommonFunctions.IsZero(nonWaivableExcessAmount))
            {
                ChargeItem nwe = new ChargeItem();
                nwe.ChargeAggregateAmount = nonWaivableExcessAmount;
                nwe.ChargeIdentifier = ChargeItem.ChargeItemType.NonWaivableExcess;
                chargeslist.Add(nwe);
            }
        }

        /// <summary>
        /// For some requests, such as a NetRate request, certain logic must be applied,
        /// specifyingwhether or not ChargeItems must be included or excluded.
        /// When no amount due is present, it is derived from a positive refund amount.
        /// </summary>
        public void DoChargeAdjustments()
        {
            ChargeItem dueAdjustmentItem;
            // On net-rate receipts the NTD vehicle rental line is kept in the list but all its
            // amounts are set to zero.
            if (IsNetRate)
            {
                dueAdjustmentItem = chargeslist.Find((ci) => ci.ChargeIdentifier == ChargeItem.ChargeItemType.VehicleRental_NTD);
                if (dueAdjustmentItem != null)
                {
                    dueAdjustmentItem.ChargeAggregateAmount = 0.0d;
                    dueAdjustmentItem.ChargeNonTaxableAmount = 0.0d;
                    dueAdjustmentItem.ChargeTaxableAmount = 0.0d;
                }
            }

            ChargeItem amountDue = chargeslist.Find((ci) => ci.ChargeIdentifier == ChargeItem.ChargeItemType.AmountDue);
            // A missing AmountDue line and a zero one are handled the same way.
            bool amountDueIsZero = amountDue == null || CommonFunctions.IsZero(amountDue.ChargeAggregateAmount);
            if (amountDueIsZero)
            {

                double amountDueValue = 0.0d;
                if (amountDue == null)
                {
                    amountDue = new ChargeItem();
                    amountDue.ChargeIdentifier = ChargeItem.ChargeItemType.AmountDue;
                    // Added before the refunds are read, so the list always holds an AmountDue
                    // line when this block has run.
                    chargeslist.Add(amountDue);
                }
                
                // Refunds are tried in the order CH, HQ, Cash; the first positive one wins,
                // negated. For example RefundCH 0 and RefundHQ 25.50 give an AmountDue of -25.50.
                ChargeItem refundCH = chargeslist.Find(ci => ci.ChargeIdentifier == ChargeItem.ChargeItemType.RefundCH);
                if (refundCH != null)
                {
                    if (CommonFunctions.IsPositive(refundCH.ChargeAggregateAmount))
                    {
                        amountDueValue = -(refundCH.ChargeAggregateAmount);
                    }
                }

                if (CommonFunctions.IsZero(amountDueValue))
                {
                    ChargeItem refundHQ = chargeslist.Find(ci => ci.ChargeIdentifier == ChargeItem.ChargeItemType.RefundHQ);
                    if (refundHQ != null)
                    {
                        if (CommonFunctions.IsPositive(refundHQ.ChargeAggregateAmount))
                        {
                            amountDueValue = -(refundHQ.ChargeAggregateAmount);
                        }
                    }
                }

                if (CommonFunctions.IsZero(amountDueValue))
                {
                    ChargeItem refundCash = chargeslist.Find(ci => ci.ChargeIdentifier == ChargeItem.ChargeItemType.RefundCash);
                    if (refundCash != null)
                    {
                        if (CommonFunctions.IsPositive(refundCash.ChargeAggregateAmount))
                        {
                            amountDueValue = -(refundCash.ChargeAggregateAmount);
                        }
                    }
                }

                // Stays 0 when no refund is positive.
                amountDue.ChargeAggregateAmount = amountDueValue;
            }
        }

        /// <summary>
        /// Main ChargeItem receiving method.  The charge elements are read from the response,
        /// one ChargeItem is created per charge type, and the charge elements are then removed
        /// from the response.
        /// </summary>
        /// <param name="responseData"> The full response XML as a string.  After the charge elements have
        /// been found and extracted, the will be removed from this parameter.</param>
        /// <returns></returns>
        public static List<ChargeItem> ReceiveChargesData(ref string responseData)
        {
            List<ChargeItem> charges = new List<ChargeItem>();
            
            // XmlResolver set to null before loading keeps external entities and DTDs from being
            // fetched.
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(responseData);
            
            // Select all nodes where:
            // * "starts-with(name(), 'c') and" means the element-name must start with a 'c', which
            //   is the prefix for a ChargeItem element.
            // * "(contains(name(), '_T') or contains(name(), '_Y') or contains(name(), '_N'))]"
            //   means that the element must contain either: '_T', '_Y', '_N'.
            //
            string selectSpecification = @"//*[starts-with(name(), 'c') and (contains(name(), '_T') or contains(name(), '_Y') or contains(name(), '_N'))]";

            // Charge elements are named 'c' + type + a suffix: _T is the aggregate, _Y the taxable
            // and _N the non-taxable amount.
            XmlNodeList chargeNodes = document.SelectNodes(selectSpecification);
            if (chargeNodes != null)
            {
                // Items are built before the nodes are removed, because AssignChargeItemProperties
                // queries the same document.
                ProcessChargesList(chargeNodes, document, charges);

                // we no longer require the node(Charge) elements in the response, so remove these from the
                // response string.
                foreach (XmlNode node in chargeNodes)
                {
                    // Removes the nodes from the document so the rewritten response no longer
                    // holds charge elements.
                    node.ParentNode.RemoveChild(node);
                }

                //return back the responseData string to the caller with the charges removed.
                using (StringWriter sw = new StringWriter())
                {
                    using (XmlTextWriter xtw = new XmlTextWriter(sw))
                    {
                        xtw.Formatting = System.Xml.Formatting.Indented;
                        document.WriteTo((XmlWriter) xtw);
                        // responseData is replaced only when the select returned a list; the
                        // rewrite is indented, so its whitespace differs from the input.
                        responseData = sw.ToString();
                        xtw.Close();
                    }
                }
            }

            return charges;
        }

        
        private static void ProcessChargesList(XmlNodeList nodeList, XmlDocument document, List<ChargeItem> charges)
        {
            string chargeTypeName;
            ChargeItem chargeItem;
            ChargeItem addChargeItem;
            foreach (XmlNode node in nodeList)
            {
                // Drops the leading 'c' and the two-character suffix, e.g. "cAmountDue_T" gives
                // "AmountDue".
                chargeTypeName = node.Name.Substring(1, node.Name.Length-3);
                ChargeItem.ChargeItemType chargeType = GetChargeItemTypeByElementName(chargeTypeName);
                // One item per type: the _T, _Y and _N nodes of one type all map to one item, and
                // later nodes are skipped.
                chargeItem = charges.Find((ci) => ci.ChargeIdentifier == chargeType);
                if (chargeItem == null)
                {
                    addChargeItem = new ChargeItem();
                    AssignChargeItemProperties(chargeType, addChargeItem, document);
                    charges.Add(addChargeItem);
                }
            }
        }

        private static void AssignChargeItemProperties(ChargeItem.ChargeItemType type, ChargeItem item, XmlDocument document)
        {
            item.ChargeIdentifier = type;

            // Uses the enum name, not the element text, so the case of the enum name must match
            // the XML case here even though parsing ignores case.
            XmlNode aggregateAmount = document.SelectSingleNode(@"//c" + type + @"_T");
            // A missing part counts as 0.
            item.ChargeAggregateAmount = aggregateAmount == null ? 0 : CommonFunctions.GetDoubleValue(aggregateAmount.InnerXml);
            
            XmlNode taxableAmount = document.SelectSingleNode(@"//c" + type + @"_Y");
            item.ChargeTaxableAmount = taxableAmount == null ? 0 : CommonFunctions.GetDoubleValue(taxableAmount.InnerXml);

            XmlNode nonTaxableAmount = document.SelectSingleNode(@"//c" + type + @"_N");
            item.ChargeNonTaxableAmount = nonTaxableAmount == null ? 0 : CommonFunctions.GetDoubleValue(nonTaxableAmount.InnerXml);
        }

        private static ChargeItem.ChargeItemType GetChargeItemTypeByElementName(string elementName)
        {
            try {
                // Matching ignores case; names that do not match become Unknown, and several
                // unknown names then share a single Unknown item.
                return (ChargeItem.ChargeItemType) System.Enum.Parse(typeof (ChargeItem.ChargeItemType), elementName, true);
            } catch (System.ArgumentException) {
                // fail silently - if the type is unknown, it is treated as an Unknown charge.
                return ChargeItem.ChargeItemType.Unknown;
            }
        }
    }
}
