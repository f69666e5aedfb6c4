/*
 * Starts two endless back-and-forth DOTween tweens, each moving a cube by (-2, 2, 0) relative to
 * its start over one second: one uses the DOMove shortcut and one the generic getter/setter To.
 */
using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
    public Transform cubeA;
    public Transform cubeB;

    // Use this for initialization
    void Start ()
    {
        // Options
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

        // Tweeners
        cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
        DOTween.To(()=> cubeB.position, x=> cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
    }

}
