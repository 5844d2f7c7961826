/*
 * Waits for the end of a frame, then starts EasyTweenStart's animation.
 */
using UnityEngine;
using System.Collections;

public class ActivateOnEnable : MonoBehaviour {
	public EasyTween EasyTweenStart;

	IEnumerator Start () 
	{
		yield return new WaitForEndOfFrame ();
		EasyTweenStart.OpenCloseObjectAnimation ();
	
	}
}
