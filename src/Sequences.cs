using UnityEngine;
using DG.Tweening;

/// <summary>
/// Builds a 2-second sequence. The move and rotate run together, then the Y scale follows.
/// </summary>
public class Sequences : MonoBehaviour
{
    public Transform target;
    
	// Use this for initialization
	void Start ()
    {
        Sequence seq = DOTween.Sequence();

        //  first sequence
        seq.Append(target.DOMoveY(2, 1)); // Move
        seq.Join(target.DORotate(new Vector3(0, 135, 0), 1)); // Rotate

        // second sequence
        seq.Append(target.DOScaleY(0.2f, 1)); // Scale
        // This is read after both appends, so the duration is 2. The X move is inserted at time 0
        // and spans the whole sequence.
        seq.Insert(0, target.DOMoveX(4, seq.Duration()).SetRelative()); // Runs alongside the whole sequence

        // repeat 4 times, back and forth
        seq.SetLoops(4, LoopType.Yoyo);
    }

}
