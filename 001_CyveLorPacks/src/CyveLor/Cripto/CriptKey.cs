using System.Security.Cryptography;
using System.Text;

namespace CyveLor.Cripto;

/// <summary>
/// Ключ связи с прибором
/// </summary>
public class CriptKey
{
    /// <summary>
    /// Таблица ключа (16 байт): MD5 от байтов пароля
    /// </summary>
    public byte[] HashKeyArray;
    /// <summary>
    /// Ключ облачного протокола (IDEA)
    /// </summary>
    public bool isCloud;
    /// <summary>
    /// Ключ по умолчанию протокола UART
    /// </summary>
    public bool isDefault;

    /// <summary>
    /// Ключ облака. Ключ производителя здесь не известен, поэтому он построен из пустого пароля;
    /// программа может заменить его своим.
    /// </summary>
    public static CriptKey DecryptCloudKey = new(string.Empty) { isCloud = true };

    /// <summary>
    /// Ключ из пароля прибора
    /// </summary>
    public CriptKey(string password)
    {
        HashKeyArray = MD5.HashData(Encoding.UTF8.GetBytes(password));
    }
}
