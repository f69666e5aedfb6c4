// Replacement for EZCameraShake's CameraShaker, which no registry here serves: a MonoBehaviour on
// the camera whose ShakeOnce really shakes the camera's local position, fading in and then out
// (src/EZCameraShake/CameraShakeState), and puts it back once every shake is over.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        sealed class Shake
        {
            public float magnitude, roughness, fadeIn, fadeOut, fade, tick;
            public CameraShakeState state = CameraShakeState.FadingIn;
        }

        readonly List<Shake> shakes = new List<Shake>();
        Vector3 restPosition;

        void Awake()
        {
            Instance = this;
            restPosition = transform.localPosition;
        }

        /// <summary>
        /// Returns nothing here, while EZCameraShake's ShakeOnce returns the shake instance it
        /// starts. Only the local position moves, along sine waves, whereas the library also
        /// rotates the camera using Perlin noise.
        /// </summary>
        public void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            shakes.Add(new Shake { magnitude = magnitude, roughness = roughness, fadeIn = fadeInTime, fadeOut = fadeOutTime, tick = UnityEngine.Random.Range(-100f, 100f) });
        }

        void Update()
        {
            if (shakes.Count == 0) return;
            Vector3 offset = Vector3.zero;
            foreach (Shake s in shakes)
            {
                if (s.state == CameraShakeState.FadingIn)
                {
                    s.fade = s.fadeIn > 0 ? Math.Min(1f, s.fade + Time.deltaTime / s.fadeIn) : 1f;
                    if (s.fade >= 1f) s.state = CameraShakeState.FadingOut;
                }
                else
                {
                    s.fade = s.fadeOut > 0 ? Math.Max(0f, s.fade - Time.deltaTime / s.fadeOut) : 0f;
                    if (s.fade <= 0f) s.state = CameraShakeState.Inactive;
                }
                s.tick += Time.deltaTime * s.roughness;
                offset += new Vector3((float)Math.Sin(s.tick * 1.7), (float)Math.Sin(s.tick * 2.3 + 1), (float)Math.Sin(s.tick * 2.9 + 2)) * (s.magnitude * s.fade);
            }
            shakes.RemoveAll(s => s.state == CameraShakeState.Inactive);
            transform.localPosition = restPosition + offset;
        }
    }
}
