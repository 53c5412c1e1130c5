/*
 * Declares the login contract: checking for a stored device id, registering a device and logging
 * in, or logging in directly.
 */
using WM5PearlClassLibrary;
using VelreNexInterfaces;

namespace MerlinControllers
{
	public interface ILoginManager
	{
		bool HasDeviceId { get; }
		User RegisterDeviceAndLogin( string userId, string password, string countryId, string location );
		User Login( string userId, string password, string countryId, string location, IDevice device );
	}
}
