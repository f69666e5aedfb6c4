/*
 * Defines the lowercase provider names that identify external sign-in identities as string
 * constants.
 */
namespace GetSocialSdk.Core
{
    public static class AuthIdentityProvider
    {
        public const string Facebook = "facebook";
        public const string GooglePlus = "googleplus";
        public const string GooglePlay = "googleplay";
    }
}
