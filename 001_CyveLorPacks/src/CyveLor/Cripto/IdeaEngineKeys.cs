using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace CyveLor.Cripto;

/// <summary>
/// Шифр облачного протокола: IDEA по блокам 8 байт с ключом CriptKey.DecryptCloudKey
/// </summary>
public static class IdeaEngineKeys
{
    public static byte[] EncryptBytesCloud(byte[] data) => Process(data, true)!;

    /// <summary>
    /// null, если длина не кратна 8
    /// </summary>
    public static byte[]? DecryptBytesCloud(byte[] data) => Process(data, false);

    private static byte[]? Process(byte[] data, bool encrypt)
    {
        if (data.Length == 0 || data.Length % 8 != 0) return null;
        var engine = new IdeaEngine();
        engine.Init(encrypt, new KeyParameter(CriptKey.DecryptCloudKey.HashKeyArray));
        var result = new byte[data.Length];
        for (int i = 0; i < data.Length; i += 8)
            engine.ProcessBlock(data, i, result, i);
        return result;
    }
}
