namespace GalnotoInterfaces
{
    /// <summary>
    /// Encrypts the payloads that the business layers send to a device. The key handling is the implementer's job.
    /// </summary>
    public interface IAesCipher
    {
        /// <summary>Encrypts the given plain text and returns the cipher text as string.</summary>
        string EncryptString(string plainText);
    }
}
