/*
 * Contract for a progress meter whose Start and Stop calls name the requester.
 */
namespace DravaBex.Interfaces
{
    public interface IProgress
    {
        void Start(object requester,string activity);

        double Progress { get; set; }
        double StepSize { get; set; }
        string ActivityName { get; set; }

        void Ping();

        void Step();
        
        void Stop(object requester);
    }
}
