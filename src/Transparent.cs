/*
 * Tints this object's sprite white, which keeps its colours, and uses the shared UItransparent
 * value as its alpha.
 */
using UnityEngine;

public class Transparent : MonoBehaviour {

	SpriteRenderer	SpriteRenderer;

	// Use this for initialization
	void Start () {
		SpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		SpriteRenderer.color = new Color(1,1,1,SystemContentsList.UItransparent);
	}

}
