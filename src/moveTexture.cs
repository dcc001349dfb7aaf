/*
 * Scrolls a material's texture by adding uvAnimationRate times frame time to an offset each
 * LateUpdate; a rate of (1, 0) moves one full texture width per second along U.
 */
using UnityEngine;

public class moveTexture : MonoBehaviour {

	public int materialIndex = 0;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";

	Vector2 uvOffset = Vector2.zero;

	void Start() {
	}

	void LateUpdate() 
	{
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		GetComponent<MeshRenderer>().materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
	}
}
