/*
 * Contract exposing how many bytes the response to a request is expected to take.
 */
namespace InfoLib.ModBus
{
    public interface IModBusEstimated
    {
        int EstimatedResponseLength { get; }
    }
}
