/*
 * Holds the base address and route used to reach the food item endpoint.
 */
namespace EvleRel.Connect
{
    internal static class FoodImageApiSettings
    {
        private const string ApiVersion = "v1";
        public const string URI = "https://api.appliance-cloud.example/";
        public const string ApiPath = "api/v1/FoodItem";
    }
}
