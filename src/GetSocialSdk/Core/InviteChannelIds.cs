/*
 * Gives each invite channel a fixed lowercase string ID, so callers pass a named constant instead
 * of a raw string. These values share one string space with other SDK constants: Facebook here and
 * AuthIdentityProvider.Facebook both hold "facebook" but are separate constants.
 */
namespace GetSocialSdk.Core
{
    public static class InviteChannelIds
    {
        public const string Email = "email";
        public const string Facebook = "facebook";
        public const string Hangouts = "hangouts";
        /// <summary>
        /// The constant is named InstagramDirect, but its value is plain "instagram", not
        /// "instagramdirect".
        /// </summary>
        public const string InstagramDirect = "instagram";
        public const string Kakao = "kakao";
        public const string Kik = "kik";
        public const string Line = "line";
        public const string FacebookMessenger = "facebookmessenger";
        public const string NativeShare = "nativeshare";
        public const string Snapchat = "snapchat";
        public const string Sms = "sms";
        public const string Twitter = "twitter";
        public const string Telegram = "telegram";
        public const string Viber = "viber";
        public const string VK = "vk";
        public const string WhatsApp = "whatsapp";
    }
}
