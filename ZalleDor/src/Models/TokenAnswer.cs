/*
 * Property names use the snake_case keys of an OAuth 2.0 token response, so a name-matching JSON
 * deserializer can fill them; error and error_description carry a failure.
 */
namespace ZalleDor.Models
{
    public class TokenAnswer
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public int refresh_expires_in { get; set; }
        public string refresh_token { get; set; }
        public string token_type { get; set; }
        public string id_token { get; set; }
        public string scope { get; set; }
        public string session_state { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
    }
}
