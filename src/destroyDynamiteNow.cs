using UnityEngine;

public class destroyDynamiteNow : MonoBehaviour {

	private ParticleSystem ps;
	public GameObject dynamiteObject;


	// Use this for initialization
	public void Start () {
		ps = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	public void Update () {
		if(ps && !ps.IsAlive())
			Destroy (dynamiteObject);
	}


}
