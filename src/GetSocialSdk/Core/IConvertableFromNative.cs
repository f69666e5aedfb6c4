/*
 * Contract for types that build an instance from an Android Java object; covariant in T.
 */
using UnityEngine;

namespace GetSocialSdk.Core
{
    public interface IConvertableFromNative<out T>
    {
        T ParseFromAJO (AndroidJavaObject ajo);
    }
}
