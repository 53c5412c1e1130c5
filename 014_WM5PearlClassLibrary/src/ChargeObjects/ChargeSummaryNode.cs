/*
 * A summary node's value is either its own ChargeDetail amount, chosen by the group's
 * ChargeSuffix, or the sum of its children's values. SetValue writes only when a ChargeDetail is
 * attached. It then calls Update, which walks the parents and notifies observers.
 */
using VelreNexMessageLibrary.Charges;

namespace WM5PearlClassLibrary.ChargeObjects
{
    /// <summary>
    /// The composite node representation of a charge item. The values are loaded
    /// from the charge mappings xml file to populate it.
    /// </summary>
    public class ChargeSummaryNode : ChargeNodeBase
    {
        public override double GetValue()
        {
            double val = 0.0;
            if (this.ChargeDetail != null)
            {
                // GroupSetup must be set whenever ChargeDetail is. Summary nodes built by
                // ChargeNodeManager have no ChargeMapping, so the sign flip applies only to nodes
                // given one.
                double d = this.GetValueBySuffix(GroupSetup.ChargeSuffix);

                if(this.ChargeMapping != null)
                {
                    d = ChargeMapping.IsNegative ? d * -1 : d;
                }

                val = d;
            }
            else if (this.ChildNodes.Count > 0)
            {
                foreach (ChargeNodeBase child in ChildNodes)
                {
                    // A child is skipped when its mapping is marked Ignore or is not
                    // IncludeInSummary. Children with no mapping, such as unallocated items, are
                    // always counted.
                    bool val1 = child.ChargeMapping != null && (child.ChargeMapping.Ignore || !child.ChargeMapping.IncludeInSummary);
                    if (!val1)
                    {
                        val += child.GetValue();
                    }
                }
            }
            return val;
        }

        public override void SetValue(double value)
        {
            // Without a ChargeDetail the call does nothing, so a purely summing node cannot be set
            // directly.
            if (this.ChargeDetail != null)
            {
                this.SetValueBySuffix(this.GroupSetup.ChargeSuffix, value);
                Update();
            }
        }
    }
}
