/*
 * Write-only sink showing a progress fraction and activity name.
 */
namespace DravaBex.Interfaces
{
    public interface IProgressDisplay
    {
        void Start();
        string Name { set; }
        double Progress { set; }

        void Ping();

        void Stop();
    }
}
