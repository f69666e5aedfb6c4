/*
 * Lists the reasons that can be given when reporting content, spam or inappropriate content.
 */
namespace GetSocialSdk.Core
{
    public enum ReportingReason
    {
        Spam,
        InappropriateContent
    }
}
