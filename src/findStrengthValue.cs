/*
 * Returns layer 0's normalized time modulo 1, so 2.3 gives 0.3, and disables the Animator so the
 * arrow halts there.
 */
using UnityEngine;

public class findStrengthValue : MonoBehaviour
{

    public Animator Anim;

    public float findStrength()
    {

        AnimatorStateInfo animatorState = Anim.GetCurrentAnimatorStateInfo(0);
        float ArrowPosition = animatorState.normalizedTime % 1;
        Anim.enabled = false;

        return ArrowPosition;
    }
}
