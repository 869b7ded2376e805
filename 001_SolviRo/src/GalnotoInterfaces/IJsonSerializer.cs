namespace GalnotoInterfaces
{
    /// <summary>
    /// An object that serializes itself to Json.
    /// </summary>
    public interface IJsonSerializer
    {
        /// <summary>Gets the object as Json string.</summary>
        string ToJsonString();
    }
}
