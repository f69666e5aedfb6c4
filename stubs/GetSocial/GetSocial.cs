// Stand-in for the GetSocial SDK, an invite service that is not rebuilt here: the invites view only
// prints that it opened. The Core types that src/GetSocialSdk/Core names are declared with no
// members, since nothing calls them.
namespace GetSocialSdk.Core
{
    public class InviteChannel { }

    public class InvitePackage { }

    public class GetSocialError { }

    public class Notification { }
}

namespace GetSocialSdk.Ui
{
    public static class GetSocialUi
    {
        public static InvitesViewBuilder CreateInvitesView() { return new InvitesViewBuilder(); }
    }

    public class InvitesViewBuilder
    {
        public bool Show()
        {
            UnityEngine.Debug.Log("[GetSocial stand-in] invites view opened");
            return true;
        }
    }
}
