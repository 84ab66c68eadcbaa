/*
 * When its animator state is entered, calls PlayAnim_1 on the CharacterSoundPlayer of tmp, which
 * must be assigned and carry that component.
 */
using UnityEngine;

public class PlayHii : StateMachineBehaviour
{
    public GameObject tmp;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int LayerIndex)
    {
        tmp.GetComponent<CharacterSoundPlayer>().PlayAnim_1();
    }
}
