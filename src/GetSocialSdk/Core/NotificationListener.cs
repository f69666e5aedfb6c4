/*
 * Callback given a notification and whether it was clicked; it returns a bool.
 */
namespace GetSocialSdk.Core
{
    public delegate bool NotificationListener(Notification notification, bool wasClicked);
}
