using System.Text;

/// <summary>
/// Hex text for the compressed saves: two lowercase hex digits a byte.
/// </summary>
public static class MyBitConverter
{
    public static string ByteArrayToHexString(byte[] _bytes)
    {
        StringBuilder builder = new StringBuilder(_bytes.Length * 2);
        foreach (byte b in _bytes)
            builder.Append(b.ToString("x2"));
        return builder.ToString();
    }

    /// <summary>
    /// The bytes of a hex string, or null when it is not one (odd length or a non-hex digit).
    /// </summary>
    public static byte[] HexStringToBytes(string _hex)
    {
        if (_hex == null)
            return null;

        _hex = _hex.Trim();
        if (_hex.Length % 2 != 0)
            return null;

        byte[] bytes = new byte[_hex.Length / 2];
        for (int i = 0; i < bytes.Length; i++)
        {
            int high = HexValue(_hex[i * 2]);
            int low = HexValue(_hex[i * 2 + 1]);
            if (high < 0 || low < 0)
                return null;
            bytes[i] = (byte)((high << 4) | low);
        }
        return bytes;
    }

    private static int HexValue(char _c)
    {
        if (_c >= '0' && _c <= '9') return _c - '0';
        if (_c >= 'a' && _c <= 'f') return _c - 'a' + 10;
        if (_c >= 'A' && _c <= 'F') return _c - 'A' + 10;
        return -1;
    }
}
