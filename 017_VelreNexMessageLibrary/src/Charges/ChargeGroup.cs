using System;

namespace VelreNexMessageLibrary.Charges
{
	/// <summary>
	/// All fields default to null, and the setters accept any value unchecked. Callers fill every
	/// property, from layout configuration, before use.
	/// </summary>
	public class ChargeGroup
	{
		//This is the string for the charge code group name as defined in the laymap.
		//ie: ChargeGroup_DAMAGE_CAR or  ChargeGroup_EXCESS_CAR
		private String name;

		//This is the name of the tab that is being displayed to the user.
		//This corresponds to the name on the tab of the contract.
		private String displayname;

		//This is the suffix of the charge code string that is used to modify
		//the name of the charge group when transmitting charges.
		//If I'm charging for damgag on a car, the charges group will be
		//ChargeGroup_DAMAGE_CAR.
		//The _CAR is the ChargeSuffix.
		private String chargesuffix;

		//This is the letter that is filled into the charge code.
		private String letter;

		//This is the page that is displayed when you select a tab that
		//represents a given charge group.
		private String displaypage;

    public String Name 
    {
      set {name = value;}
      get {return name;}
    }

    public String DisplayName 
    {
      set {displayname = value;}
      get {return displayname;}
    }

    /// <summary>
    /// Appended to a group name to make the transmitted charge group. For example, DAMAGE with
    /// suffix _CAR becomes ChargeGroup_DAMAGE_CAR.
    /// </summary>
    public String ChargeSuffix
    {
      set {chargesuffix = value;}
      get {return chargesuffix;}
    }

    public String Letter 
    {
      set {letter = value;}
      get {return letter;}
    }

    public String DisplayPage 
    {
      set {displaypage = value;}
      get {return displaypage;}
    }
  }
}
