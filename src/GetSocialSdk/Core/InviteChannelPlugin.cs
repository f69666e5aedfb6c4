/*
 * Contract for a custom invite channel: it reports whether it can run on the device, then shows
 * its interface and reports the outcome through the completion, cancel or failure callbacks.
 */
using System;

namespace GetSocialSdk.Core
{
    public interface InviteChannelPlugin
    {
        bool IsAvailableForDevice(InviteChannel inviteChannel);

        void PresentChannelInterface(InviteChannel inviteChannel, InvitePackage invitePackage, Action onComplete, Action onCancel, Action<GetSocialError> onFailure);
    }
}
