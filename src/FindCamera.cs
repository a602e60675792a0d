using UnityEngine;

public class FindCamera : MonoBehaviour 
{
	public Canvas canvas;

	// Use this for initialization
	void Start () 
	{
		// Camera.main is read once in Start; a main camera created later is not picked up.
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		canvas.worldCamera = Camera.main;	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
