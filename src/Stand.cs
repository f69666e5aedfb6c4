/*
 * Slides a stand along world Z with half-second DOTween tweens, measured in widths of the
 * orthographic main camera's view; that width is computed in Start, so Start must run before any
 * move.
 */
using UnityEngine;
using DG.Tweening;

public class Stand : MonoBehaviour {

    float screenWidth;

    void Start()
    {
        // Visible width in world units: an orthographic size of 5 at 16:9 gives 2 * 1.778 * 5 ≈
        // 17.8.
        screenWidth = 2f * Camera.main.aspect * Camera.main.orthographicSize;
    }

    public void Reset()
    {
        float rightX = -screenWidth + this.GetComponent<BoxCollider>().size.z * transform.localScale.z / 2f;

        transform.position = new Vector3(transform.position.x, transform.position.y, rightX);
    }

    public void MoveToStart()
    {
        // Half a width left, plus half the scaled collider length, puts the stand's left face at
        // -screenWidth/2.
        float rightX = -screenWidth / 2f + this.GetComponent<BoxCollider>().size.z * transform.localScale.z / 2f;

        transform.DOMoveZ(rightX, 0.5f);
    }

    public void MoveToDestroy() {
        transform.DOMoveZ(-screenWidth, 0.5f).OnComplete(OnDestroy);
    }

    public void MoveDistance(float distance) {
        // Each call moves distance toward -Z over 0.5 s. The object is destroyed only if it then
        // lies beyond -screenWidth.
        transform.DOMoveZ(transform.position.z - distance, 0.5f).OnComplete(CheckDestroy);
    }

    void OnDestroy()
    {
        GameObject.Destroy(this.gameObject);
    }

    void CheckDestroy()
    {
        if (transform.position.z < -screenWidth)
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
