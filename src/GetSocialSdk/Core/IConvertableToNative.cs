/*
 * Contract for types that turn themselves into an Android Java object.
 */
using UnityEngine;

namespace GetSocialSdk.Core
{
    public interface IConvertableToNative
    {
        AndroidJavaObject ToAjo ();
    }
}
