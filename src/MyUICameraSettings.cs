/*
 * Chooses the canvas render mode every frame. On build index 4 the canvas draws through cam,
 * falling back to Camera.main; in every other scene it uses screen-space overlay.
 */
using UnityEngine;

public class MyUICameraSettings : MonoBehaviour
{
	public Camera cam;
	public GameObject mainMenu;
	public int ab=1;

	// Use this for initialization
	void Start ()
	{
		if(!cam)
			cam = Camera.main;
		if(ab == 1)
		{
			ab = 2;
			mainMenu.SetActive (true);
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!cam)
			cam = Camera.main;

		if (Application.loadedLevel == 4)
		{
			// While no camera is found, build index 4 keeps whatever render mode the canvas had
			// before.
			if(cam)
			{
				GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;

				GetComponent<Canvas>().worldCamera = cam;
			}
		}
		else 
		{
			GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
		}
		
	}
}
