using System;
using System.Collections.Generic;
using VelreNexMessageLibrary.Charges;

namespace WM5PearlClassLibrary.ChargeObjects
{
    using ChargeItem = VelreNexMessageLibrary.Charges.ChargeItem;

    /// <summary>
    /// The represents the base class for all derived charge object nodes
    /// which are used for the composite pattern implementation of charge
    /// item hierarchical tree representation.
    /// </summary>
    public abstract class ChargeNodeBase : IDisposable
    {
        /// <summary>
        /// Used to get the charge value actually stored.
        /// </summary>
        /// <returns></returns>
        public abstract double GetValue();

        /// <summary>
        /// Used to set the charge value in the charge detail if applicable.
        /// </summary>
        /// <param name="value"></param>
        public abstract void SetValue(double value);

        /// <summary>
        /// Member names are matched as strings against the group's ChargeSuffix, so renaming them
        /// changes which amount field is read.
        /// </summary>
        public enum ChargeType { T, N, Y };

        private string name;
        private ChargeNodeBase parent;
        private List<ChargeNodeBase> childnodes;
        private ChargeItem chargedetail;
        private ChargeMap mapping;
        private ChargeGroup groupsetup;
        
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public ChargeNodeBase Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public List<ChargeNodeBase> ChildNodes
        {
            get
            {
                return childnodes;
            }
            set
            {
                childnodes = value;
            }
        }

        public ChargeItem ChargeDetail
        {
            get
            {
                return chargedetail;
            }
            set
            {
                chargedetail = value;
            }
        }

        public ChargeMap ChargeMapping
        {
            get
            {
                return mapping;
            }
            set
            {
                mapping = value;
            }
        }

        public ChargeGroup GroupSetup
        {
            get
            {
                return groupsetup;
            }
            set
            {
                groupsetup = value;
            }
        }

        private List<IChargeNodeObserver> observers = new List<IChargeNodeObserver>();

        /// <summary>
        /// Gets the list of observers that are currently watching the ChargeNodeBase
        /// for updates in value.
        /// </summary>
        public List<IChargeNodeObserver> Observers
        {
            get { return observers; }
            set { observers = value; }
        }

        /// <summary>
        /// Updates the tree upwards from the point of location of this node and where this function is called.
        /// </summary>
        protected void Update()
        {
            // Parents are notified before this node's own observers, so the whole chain up to the
            // root is refreshed first.
            if (parent != null)
            {
                parent.Update();
            }
            // Throws if Dispose has already nulled the observer list.
            foreach (IChargeNodeObserver observer in observers)
            {
                observer.NodeUpdated(this);
            }
        }

        /// <summary>
        /// Used to check the charge group type suffix to return the appropriate charge item
        /// value.
        /// </summary>
        /// <param name="suffix"></param>
        /// <returns></returns>
        protected double GetValueBySuffix(string suffix)
        {
            double val = 0.0;
            if (suffix == ChargeType.T.ToString())
            {
                val = this.ChargeDetail.ChargeAggregateAmount;
            }
            else if (suffix == ChargeType.Y.ToString())
            {
                val = this.ChargeDetail.ChargeTaxableAmount;
            }
            else if (suffix == ChargeType.N.ToString())
            {
                val = this.ChargeDetail.ChargeNonTaxableAmount;
            }
            return val;
        }

        /// <summary>
        /// Used to update the charge detail with the charge group type suffix.
        /// </summary>
        /// <param name="suffix"></param>
        /// <param name="value"></param>
        protected void SetValueBySuffix(string suffix, double value)
        {
            if (suffix == ChargeType.T.ToString())
            {
                this.ChargeDetail.ChargeAggregateAmount = value;
            }
            else if (suffix == ChargeType.Y.ToString())
            {
                this.ChargeDetail.ChargeTaxableAmount = value;
            }
            else if (suffix == ChargeType.N.ToString())
            {
                this.ChargeDetail.ChargeNonTaxableAmount = value;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the whole subtree. Afterwards ChildNodes and Observers are null, and Update or
        /// Observers access will fail.
        /// </summary>
        public void Dispose()
        {
            if (childnodes != null)
            {
                foreach (ChargeNodeBase child in childnodes)
                {
                    child.Dispose();
                }
                childnodes.Clear();
                childnodes = null;
            }
            if (observers != null)
            {
                observers.Clear();
                observers = null;
            }
        }

        #endregion
    }
}
