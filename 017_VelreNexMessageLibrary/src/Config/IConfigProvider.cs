/*
 * Supplies a MessageConfiguration through a single read-only Config property.
 */
using VelreNexMessageLibrary.NetworkWakeUp;

namespace VelreNexMessageLibrary.Config
{
    public interface IConfigProvider
    {
         MessageConfiguration Config { get; }
    }
}
