namespace WM5PearlClassLibrary.ChargeObjects
{
	/// <summary>
	/// A charge line whose value field is chosen by the suffix set up in its parent group.
	/// </summary>
	public class ChargeItemNode : ChargeNodeBase
	{
        // Reads the suffix for this node by looking at the parent set up
        public override double GetValue()
		{
            double dValue = 0;
		    ChargeSummaryNode csp = (ChargeSummaryNode) Parent;
		    string sfx = csp.GroupSetup.ChargeSuffix;
			dValue = GetValueBySuffix(sfx);
			return dValue;
        }        

        // Finds the suffix from the parent set up and uses this to load the approproate value
        public override void SetValue(double value)
        {
            ChargeSummaryNode parentSet = (ChargeSummaryNode)Parent;
            string sfx = parentSet.GroupSetup.ChargeSuffix;
            SetValueBySuffix(sfx, value);
	        // Update runs after the value is stored so dependent totals pick up the change.
	        Update();
        }
	}
}
