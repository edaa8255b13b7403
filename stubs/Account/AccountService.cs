// Stand-in for the sign-in and licence service the game logs in to (accounts, their licence and
// edition, device linking). That service is not part of this project and is not rebuilt here:
// this stand-in refuses every request, so no account is ever signed in and nothing behind the
// log-in opens. It holds no key and no way around the refusal.
public class AccountService
{
    // The answers the game's log-in handler understands.
    public const string Success = "success";
    public const string Expired = "expired";
    public const string ExpiredFree = "expiredfree";
    public const string Invalid = "invalid";
    public const string OtherLogin = "otherlogin";
    public const string DatabaseError = "db";
    public const string ConnectionError = "connection";
    public const string NotConnected = "notConnected";

    public AccountService()
    {
    }

    /// <summary>
    /// Checks a user name and password hash for the given edition. Always refused: the answer is
    /// the "invalid" login state and no verification hash is given.
    /// </summary>
    public string Login(string _username, string _passwordHash, string _editionHash, out string _verificationHash)
    {
        _verificationHash = string.Empty;
        return Invalid;
    }

    /// <summary>
    /// Links this device's account to a game account. Always refused as not connected.
    /// </summary>
    public string LinkDevice(string _deviceId, out string _username, out string _passwordHash, out string _verificationHash)
    {
        _username = string.Empty;
        _passwordHash = string.Empty;
        _verificationHash = string.Empty;
        return NotConnected;
    }
}
