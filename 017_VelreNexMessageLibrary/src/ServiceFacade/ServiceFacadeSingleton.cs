/*
 * Shares one IServiceFacade made by the static initializer; assigning the property replaces it for
 * every later caller.
 */
namespace VelreNexMessageLibrary.ServiceFacade
{
	public static class ServiceFacadeSingleton
	{

		private static IServiceFacade serviceFacade = new ServiceFacade();

		public static IServiceFacade ServiceFacade 
		{
			get {return serviceFacade;}
			set {serviceFacade = value;}
		}

	}
}
