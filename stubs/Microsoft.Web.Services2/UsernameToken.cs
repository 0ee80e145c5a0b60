// Stand-in for Microsoft.Web.Services2.Security.Tokens (WSE 2.0): UsernameToken and PasswordOption, the credentials
// a client sends in its WS-Security header.
namespace Microsoft.Web.Services2.Security.Tokens
{
	public enum PasswordOption
	{
		SendNone,
		SendHashed,
		SendPlainText
	}

	public class UsernameToken
	{
		public UsernameToken(string username, string password, PasswordOption passwordOption)
		{
			Username = username;
			Password = password;
			PasswordOption = passwordOption;
		}

		public string Username { get; private set; }

		public string Password { get; private set; }

		public PasswordOption PasswordOption { get; private set; }
	}
}
