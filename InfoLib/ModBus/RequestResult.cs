/*
 * Pairs a reply PDU with an error flag and message for a request's outcome.
 */
namespace InfoLib.ModBus
{
    public class RequestResult
    {
        public IModBusPDU PDU { get; set; }
        public bool Error { get; set; }
        public string Message { get; set; }
    }
}
