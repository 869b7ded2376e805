/*
 * Plain holder pairing a container id with a duration, with no validation.
 */
namespace SolviRo.SmartMwo
{
    public class SmartMwoAdvertisingContent
    {
        public int ContainerId { get; set; }
        public int Duration { get; set; }
    }
}
