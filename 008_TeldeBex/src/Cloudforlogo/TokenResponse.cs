using System;

namespace Cloudforlogo
{
    /// <summary>
    /// The relay's Token and RefreshToken answer. The access token is valid until Expiration.
    /// </summary>
    public class TokenResponse
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime Expiration { get; set; }

        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(AccessToken) && DateTime.UtcNow < Expiration.ToUniversalTime(); }
        }
    }

    /// <summary>
    /// The session with the tenant: its tokens and the first tenant of the Instance answer, or
    /// the error that kept it from being found.
    /// </summary>
    public class TokenInfo
    {
        public string Token { get; set; }
        public string Refresh_Token { get; set; }
        public string ApplicationServerTag { get; set; }
        public string TenantId { get; set; }
        public string Url { get; set; }
        public string ErrorMessage { get; set; }
    }
}
