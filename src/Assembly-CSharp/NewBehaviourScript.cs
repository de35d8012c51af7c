/*
 * Snaps this object's uniform scale to maxScale on a left click and to minScale on a right click,
 * with no animation in between.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	private Transform tr;
	public float maxScale = 100;
	public float minScale = 2;
	public float shrinkSpeed = 1;

	private float targetScale;

	private Vector3 v3Scale;


	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0)){ //expand

			targetScale = maxScale;
		
		
			v3Scale = new Vector3(targetScale,targetScale,targetScale);

			transform.localScale = v3Scale;

		}

		// This is checked after the left button, so if both are pressed in one frame minScale
		// wins, and with defaults the scale becomes (2,2,2).
		if (Input.GetMouseButtonDown(1)){ //shrink
				targetScale = minScale;
			
			
			v3Scale = new Vector3(targetScale,targetScale,targetScale);
			
			transform.localScale = v3Scale;
			
		}


	}
}
