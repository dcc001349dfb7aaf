// Stand-in for the colour-correction image effects (CC_Vintage, CC_FastVignette): empty
// components, since the game only declares them. Not the effects.
using UnityEngine;

public class CC_Vintage : MonoBehaviour { }

public class CC_FastVignette : MonoBehaviour { }
