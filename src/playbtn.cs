using UnityEngine;
using UnityEngine.UI;

public class playbtn : MonoBehaviour
{
    public GameObject panel_open;
    public GameObject panel2_open;
    public GameObject panel_close;
    public GameObject panel2_close;
    
	// Use this for initialization
	void Start ()
    {
       
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void btnpush ()
    {
     
        panel_open.SetActive(true);
        panel2_open.SetActive(true);

        panel_close.SetActive(false);
        panel2_close.SetActive(false);
    }
}
