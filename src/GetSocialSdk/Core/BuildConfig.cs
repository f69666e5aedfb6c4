/*
 * Holds the SDK version and publish target; const values are copied into callers when compiled.
 */
namespace GetSocialSdk.Core
{
    public static class BuildConfig
    {
        public const string UnitySdkVersion = "6.20.6";
        public const string PublishTarget = "unity-asset-store";
    }
}
