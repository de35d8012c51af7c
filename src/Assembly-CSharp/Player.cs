/*
 * Plays random footstep clips while WASD movement is active, spawns LeaveSound on E, and outlines
 * objects: a left click gives nearby hit renderers the outline shader, and a timed wide sphere
 * cast fades their outline color and restores the diffuse shader.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour
{
	public Shader Outlineshader;
	public Shader DifuseShader;
	
	public AudioClip walksound1;
	public AudioClip walksound2;
	public AudioClip walksound3;
	public AudioClip walksound4;

	private int SoundIND;
	private bool WalkingState = false;
	
	public float sphereRadiusRemove = 5000;
	public float sphereRadius = 1.5f;
	private float walkTime = 0.5f;

	/// <summary>
	/// The first removal pass runs after 3 s, and later passes run every 1.5 s.
	/// </summary>
	float removeTime = 3.0f;

	public AudioSource LeaveSound;
	public AudioSource walkingsource;
	
	public Vector3 RayCastDir = new Vector3(20, 20, -20);

	void Start(){

	}

	void Update()
	{
		removeTime -= Time.deltaTime;
		walkTime -= Time.deltaTime;
		Color outlineColor = Color.white;


		// This is cast every frame but read only when removeTime expires. Layer mask 1 limits hits
		// to layer 0, and the cast travels 3 units along RayCastDir.
		RaycastHit[] removeHits = Physics.SphereCastAll(transform.position, sphereRadiusRemove, RayCastDir,3, 1);





		//Play the walking sound
		if (Input.GetKeyDown("w") || Input.GetKeyDown("a") || Input.GetKeyDown("s") ||Input.GetKeyDown("d")){
			WalkingState = true;
			
		}
		if (!walkingsource.isPlaying && WalkingState == true && walkTime <= 0f) { //have to have the sound in a 0.5sec waiting time
			walkTime = 0.5f;
			// The integer upper bound is exclusive, so this picks 1 to 4, one per clip.
			SoundIND = Random.Range(1,5);
			switch(SoundIND) {
			case 1:
				walkingsource.PlayOneShot(walksound1);
				break;
			case 2:
				walkingsource.PlayOneShot(walksound2);
				break;
			case 3:
				walkingsource.PlayOneShot(walksound3);
				break;
			case 4:
				walkingsource.PlayOneShot(walksound4);
				break;
				
			}
		}
		// Releasing any one of the four keys ends walking and cuts the current clip.
		if (Input.GetKeyUp("w") || Input.GetKeyUp("a") || Input.GetKeyUp("s") ||Input.GetKeyUp("d")){
			WalkingState = false;
			walkingsource.Stop();
		}
		if (Input.GetKeyDown("e"))
		{
			Instantiate(LeaveSound, transform.position, Quaternion.identity);

		}

		if(Input.GetMouseButtonDown(0))
		{
			 RaycastHit[] outlineHits = Physics.SphereCastAll(transform.position, sphereRadius, RayCastDir,3, 1);
			foreach (RaycastHit hit in outlineHits) 
			{
				if (hit.collider.renderer == null) continue;
				hit.collider.gameObject.renderer.material.shader = Outlineshader;
				hit.collider.gameObject.renderer.material.SetColor("_OutlineColor", outlineColor);
			}
		}
		if (removeTime <= 0.0f) 
		{
			
			removeTime = 1.5f;
			Debug.Log("Removing outline SHADER!");
			foreach (RaycastHit hit in removeHits) 
			{
				if (hit.collider.renderer == null) continue;
				StartCoroutine(FadeColor(hit.collider.gameObject.renderer.material));
				hit.collider.gameObject.renderer.material.shader = DifuseShader;
			}
			
		}
	
	}
	IEnumerator FadeColor(Material mat)
	{
		
		Color start = Color.white;
		Color end = Color.black;
		
		float tweenTime = 1.5f;
		
		float endtime = Time.time + tweenTime;
		
		float val = 1.0f;
		
		while(val > 0.0f)
		{
			// val falls from 1 to 0 over 1.5 s, so the color runs from white to black, and the
			// loop ends once val reaches zero or below.
			val = ((endtime-Time.time)/tweenTime);
			
			mat.SetColor("_OutlineColor",Color.Lerp(end,start,val));
			
			yield return null;
		}
	}
}
