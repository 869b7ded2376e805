/*
 * Contract with one method that returns a client identifier as a string.
 */
namespace EvleRel.Utils
{
    public interface IClientIdHelper
    {
        string GetClientId();
    }
}
