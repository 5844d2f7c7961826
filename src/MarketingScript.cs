/*
 * In Start, turns on every marketingICONS object if the configured Day, Month and Year is today or
 * earlier in local time.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MarketingScript : MonoBehaviour
{
    public GameObject[] marketingICONS;

    public int Day;
    public int Month;
    public int Year;

	private DateTime releaseDate;

    // Use this for initialization
    void Start()
    {
       
		// Invalid Day, Month or Year values make this constructor throw, which leaves every icon
		// as it was.
		releaseDate = new DateTime (Year, Month, Day);

		if(releaseDate <= DateTime.Now)
		{
			
			for (int a = 0; a < marketingICONS.Length; a++) {
				
				marketingICONS [a].SetActive (true);
			}
		}
     
    }


    // Update is called once per frame
    void Update ()
    {
		
	}


  
}
