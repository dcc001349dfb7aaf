/*
 * An empty StateMachineBehaviour; an animator state using it gains no behaviour.
 */
using UnityEngine;

public class detectStars : StateMachineBehaviour {

}
