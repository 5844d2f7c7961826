using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Inherits its behaviour from IMenuController; its own Start and Update add nothing.
/// </summary>
public class LoadingScript : IMenuController
{

    // Use this for initialization
    void Start()
    {
    }
	
	// Update is called once per frame
	void Update()
    {
		
	}
}
