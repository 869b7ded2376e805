namespace GalnotoInterfaces
{
    /// <summary>
    /// The decrypted payload of an <see cref="IGalnotoDataMessage"/>.
    /// </summary>
    public interface IGalnotoDataMessagePayload : IJsonSerializer
    {
    }
}
