using UnityEngine;

public class Persistant : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// The tag is set before DontDestroyOnLoad, so the object can be found by tag after scene
		// loads; the tag must exist in the project's tag list.
		gameObject.tag = "Persistant";
		DontDestroyOnLoad (this.gameObject);	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
