using UnityEngine;
using UnityEngine.UI;

public class FreeCashScript : IMenuController
{
        public GameObject FreeCashPopup;
    
        public Text TotalCoinsText;
        public Text TotalScoreText;
        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            // Both labels are rewritten every frame, so they always reflect the latest DataCentre
            // values.
            TotalCoinsText.text = DataCentre.Coins.ToString();
            // Score is 10 points per bird hunted; 7 birds give 70.
            TotalScoreText.text = (DataCentre.BirdHunted * 10).ToString();
    }

        //For Closing the Free cash popup
        public void CloseFreeCashPopup()
        {
            FreeCashPopup.SetActive(false);
        }
    
}
