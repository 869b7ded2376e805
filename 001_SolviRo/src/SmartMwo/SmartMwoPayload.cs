/*
 * Common base for SmartMwo payloads, adding nothing to Payload.
 */
namespace SolviRo.SmartMwo
{
    public class SmartMwoPayload : Payload
    {
    }
}
