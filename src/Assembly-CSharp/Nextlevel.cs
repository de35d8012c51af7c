/*
 * Loads the scene named in LevelName when an object named First Person Controller enters this
 * object's trigger.
 */
using UnityEngine;

public class Nextlevel : MonoBehaviour
{
	
	public string LevelName;
	
		void Start()
	{
		
	}
	
	void Update(){
		
	}
	
  void OnTriggerEnter(Collider other)
  {
		// if the object is the player
		if(other.gameObject.name == "First Person Controller"){
		Application.LoadLevel(LevelName);
		Debug.Log ("Yay!");
		}
	}
}
