/*
 * Callback type mapping a bool flag and a byte array to bytes.
 */
namespace GooglePlayGames.BasicApi
{
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
