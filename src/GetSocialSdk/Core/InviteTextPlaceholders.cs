/*
 * Defines the bracketed token in invite text that marks where the app invite URL goes.
 */
namespace GetSocialSdk.Core
{
    public static class InviteTextPlaceholders
    {
        public const string PlaceholderAppInviteUrl = "[APP_INVITE_URL]";
    }
}
