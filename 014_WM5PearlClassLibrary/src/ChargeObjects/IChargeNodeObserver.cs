namespace WM5PearlClassLibrary.ChargeObjects
{
	/// <summary>
	/// Defines a class that provides services to be called by the ChargeNodeBase
	/// class whenever a state change to a specific node occurs,
	/// used by the node observers.
	/// </summary>
	public interface IChargeNodeObserver
	{
		/// <summary>
		/// Called when the specified node is updated.
		/// </summary>
		void NodeUpdated( ChargeNodeBase node );
	}
}
