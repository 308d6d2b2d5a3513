// Stand-in for the sign-in wrapper's definitions: the language and login method its Login takes.
namespace Utils.Login.Defines
{
    public enum Language
    {
        English,
        Dutch
    }

    public enum LoginMethod
    {
        Default,
        Webview
    }
}
