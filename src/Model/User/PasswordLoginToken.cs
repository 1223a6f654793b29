/*
 * Plain holder for an access token, its expiry kept as text, and a refresh token.
 */
namespace lorranix.Model.User
{
    public class PasswordLoginToken
    {
        public string access_token { get; set; }
        public string expires_in { get; set; }
        public string refresh_token { get; set; }
    }
}
