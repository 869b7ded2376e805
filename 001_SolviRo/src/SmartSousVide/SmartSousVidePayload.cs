/*
 * Empty device-specific subclasses of Payload and Payload<T>; the generic one keeps the class
 * constraint.
 */
namespace SolviRo.SmartSousVide
{
    public class SmartSousVidePayload : Payload
    {
    }

    public class SmartSousVidePayload<T> : Payload<T>
        where T : class
    {
    }
}
