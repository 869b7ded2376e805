/*
 * Holds the base address and route used to reach the user image endpoint.
 */
namespace EvleRel.Connect
{
    internal static class UserImageApiSettings
    {
        private const string ApiVersion = "v1";
        public const string URI = "https://api.appliance-cloud.example/";
        public const string ApiPath = "api/v1/UserImage";
    }
}
