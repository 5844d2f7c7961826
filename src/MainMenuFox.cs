using UnityEngine;

/// <summary>
/// Keeps one named animation looping on the menu fox.
/// </summary>
public class MainMenuFox : MonoBehaviour
{
    public string animationName;
	// Use this for initialization
	void Start ()
    {

        GetComponent<Animation>().CrossFade(animationName);
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	    // Restarts the clip whenever it stops, which also covers clips not set to loop.
	    if(!GetComponent<Animation>().IsPlaying(animationName))
        {
            GetComponent<Animation>().CrossFade(animationName);
        }

    }
}
