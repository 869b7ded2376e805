/*
 * Holds the retry count and retry timeout numbers named for Polly policies.
 */
namespace EvleRel
{
    public static class Constants
    {
        public const int POLLY_POLICY_RETRY_COUNT = 3;
        public const int POLLY_POLICY_RETRY_TIMEOUT = 1000;
    }
}
