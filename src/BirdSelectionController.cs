/// <summary>
/// Bird picker for the area in DataCentre.EnvID. Each bird button stores its bird, 1 to 7, for
/// that area and opens the level picker.
/// </summary>
public class BirdSelectionController : IMenuController
{
    public IMenuController levelSelection;

    public void SelectBird(int birdNumber)
    {
        if (DataCentre.EnvID == 1)
        {
            DataCentre.BirdID_Env01 = birdNumber;
        }
        else if (DataCentre.EnvID == 2)
        {
            DataCentre.BirdID_Env02 = birdNumber;
        }
        else if (DataCentre.EnvID == 3)
        {
            DataCentre.BirdID_Env03 = birdNumber;
        }
        SwitchNextMenu(levelSelection);
    }
}
