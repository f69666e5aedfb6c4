/*
 * String identifiers that tell mentions of the app apart from mentions of a user.
 */
namespace GetSocialSdk.Core
{
    public static class MentionTypes
    {
        public const string App = "app";
        public const string User = "user";
    }
}
