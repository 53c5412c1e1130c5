/*
 * Clock reporting elapsed milliseconds since its last Reset.
 */
namespace DravaBex.Interfaces
{
    public interface IProgressTimer
    {
        void Reset();
        long Milliseconds { get; }
    }
}
