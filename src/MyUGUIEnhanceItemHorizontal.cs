/*
 * A uGUI item for a horizontal enhance carousel that tints its RawImage and enables or disables
 * its Button from unlock data in DataCentre. It overrides the EnhanceItemHorizontal hooks OnStart,
 * SetItemDepth and SetSelectState. OnStart caches components and wires clicks to
 * OnClickEnhanceItem. When the item is the centred one, SetSelectState runs five checks in a row,
 * and each acts only when this item's flags and the current DataCentre.EnvID match. Items that are
 * not centred are tinted grey. buttonId indexes every unlock array, so it must be in range for
 * whichever arrays the item's flags select.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MyUGUIEnhanceItemHorizontal : EnhanceItemHorizontal
{
  /// <summary>
  /// uButton is used only to attach the click listener; the locking methods fetch the Button again
  /// with GetComponent each time.
  /// </summary>
  private Button uButton;
    private RawImage rawImage;
    /// <summary>
    /// Index into whichever unlock array the flags below select, for example buttonId 2 with
    /// isBird03_Env01 reads DataCentre.UnlockEagleBird_Environment01[2].
    /// </summary>
    public int buttonId;
    /// <summary>
    /// Marks an environment button, checked against DataCentre.UnlockEnvironment whatever the
    /// current EnvID is.
    /// </summary>
    public bool isEnvironment;
    /// <summary>
    /// These three flags mark a bird-selection button for environment 1, 2 or 3; each is checked
    /// only while DataCentre.EnvID equals that number, against UnlockBirdEnvironment1, 2 or 3.
    /// </summary>
    public bool isBirds_Env01;
    public bool isBirds_Env02;
    public bool isBirds_Env03;

    //Level 01 Environment Buttons
    public bool isBird01_Env01;
    /// <summary>
    /// The seven flags of each environment map in order to that environment's crow, duck, eagle,
    /// pigeon, seagul, owl and sparrow unlock arrays, as the Env0N_Birds_Levels methods below show.
    /// </summary>
    public bool isBird02_Env01;
    public bool isBird03_Env01;
    public bool isBird04_Env01;
    public bool isBird05_Env01;
    public bool isBird06_Env01;
    public bool isBird07_Env01;

    //Level 02 Environment Buttons
    public bool isBird01_Env02;
    public bool isBird02_Env02;
    public bool isBird03_Env02;
    public bool isBird04_Env02;
    public bool isBird05_Env02;
    public bool isBird06_Env02;
    public bool isBird07_Env02;

    //Level 03 Environment Buttons
    public bool isBird01_Env03;
    public bool isBird02_Env03;
    public bool isBird03_Env03;
    public bool isBird04_Env03;
    public bool isBird05_Env03;
    public bool isBird06_Env03;
    public bool isBird07_Env03;

    /// <summary>
    /// Needs a RawImage and a Button on the same GameObject; if GetComponent finds no Button, the
    /// AddListener line throws a null reference.
    /// </summary>
    protected override void OnStart()
    {

        this.rawImage = GetComponent<RawImage>();
        this.uButton = GetComponent<Button>();
        this.uButton.onClick.AddListener(this.OnClickUGUIButton);
    }

    private void OnClickUGUIButton()
    {
        this.OnClickEnhanceItem();
    }

    /// <summary>
    /// Orders the item among its siblings, and uGUI draws later siblings on top, so higher curve
    /// values appear in front. The cast truncates: depthCurveValue 0.6 with itemCount 5 gives
    /// sibling index 3, and 0.99 gives 4.
    /// </summary>
    protected override void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
    {
        int siblingIndex = (int)(depthCurveValue * itemCount);

        this.transform.SetSiblingIndex(siblingIndex);
    }

    public override void SetSelectState(bool isCenter)
    {
        // rawImage is fetched here if still null, so the grey tint works even when this runs
        // before OnStart.
        if (this.rawImage == null)
        {
            this.rawImage = GetComponent<RawImage>();
        }

        // All five checks run in this order, and each writes the colour and Button.enabled only
        // when its own flags and EnvID apply. If several flags are set, the last matching check
        // wins; if none apply, the item keeps its previous colour and button state.
        if (isCenter)
        {
            Env_Locking_Unlocking();
            Birds_Of_Env_All_Locking_Unlocking();
            Env01_Birds_Levels_Locking_Unlocking();
            Env02_Birds_Levels_Locking_Unlocking();
            Env03_Birds_Levels_Locking_Unlocking();
        }
        else
        {
            // Off-centre items only turn grey; Button.enabled keeps whatever value the last check
            // set.
            this.rawImage.color = Color.grey;
        }

    }

    /// <summary>
    /// White and clickable when the environment at buttonId is unlocked, grey and disabled
    /// otherwise; items without isEnvironment are left untouched.
    /// </summary>
    void Env_Locking_Unlocking()
    {
        if (isEnvironment)
        {
            if (DataCentre.UnlockEnvironment[buttonId])
            {
                rawImage.color = Color.white;
                GetComponent<Button>().enabled = true;
            }
            else
            {
                rawImage.color = Color.grey;
                GetComponent<Button>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Chooses the bird unlock array from the current EnvID, and only for an item with the matching
    /// isBirds flag; an EnvID outside 1 to 3 changes nothing.
    /// </summary>
    void Birds_Of_Env_All_Locking_Unlocking()
    {
        if (DataCentre.EnvID == 1)
        {
            if (isBirds_Env01)
            {
                if (DataCentre.UnlockBirdEnvironment1[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
        }
        else if (DataCentre.EnvID == 2)
        {
            if (isBirds_Env02)
            {
                if (DataCentre.UnlockBirdEnvironment2[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
        }
        else if (DataCentre.EnvID == 3)
        {
            if (isBirds_Env03)
            {
                if (DataCentre.UnlockBirdEnvironment3[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Runs only in environment 1. Each set flag checks its own bird array at buttonId, so an item
    /// with two flags set ends with the result of the later one.
    /// </summary>
    void Env01_Birds_Levels_Locking_Unlocking()
    {
        if (DataCentre.EnvID == 1)
        {
            if (isBird01_Env01)
            {
                if (DataCentre.UnlockCrowBird_Environment01[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird02_Env01)
            {
                if (DataCentre.UnlockDuckBird_Environment01[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird03_Env01)
            {
                if (DataCentre.UnlockEagleBird_Environment01[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird04_Env01)
            {
                if (DataCentre.UnlockPigeonBird_Environment01[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird05_Env01)
            {
                if (DataCentre.UnlockSeagulBird_Environment01[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird06_Env01)
            {
                if (DataCentre.UnlockOwlBird_Environment01[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird07_Env01)
            {
                if (DataCentre.UnlockSparrowBird_Environment01[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as the environment 1 method, but only while EnvID is 2 and against the
    /// Environment02 arrays.
    /// </summary>
    void Env02_Birds_Levels_Locking_Unlocking()
    {
        if (DataCentre.EnvID == 2)
        {
            if (isBird01_Env02)
            {
                if (DataCentre.UnlockCrowBird_Environment02[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird02_Env02)
            {
                if (DataCentre.UnlockDuckBird_Environment02[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird03_Env02)
            {
                if (DataCentre.UnlockEagleBird_Environment02[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird04_Env02)
            {
                if (DataCentre.UnlockPigeonBird_Environment02[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird05_Env02)
            {
                if (DataCentre.UnlockSeagulBird_Environment02[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird06_Env02)
            {
                if (DataCentre.UnlockOwlBird_Environment02[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird07_Env02)
            {
                if (DataCentre.UnlockSparrowBird_Environment02[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Same pattern again, only while EnvID is 3 and against the Environment03 arrays; the sparrow
    /// check runs last, so it wins when combined with other flags.
    /// </summary>
    void Env03_Birds_Levels_Locking_Unlocking()
    {
        if (DataCentre.EnvID == 3)
        {
            if (isBird01_Env03)
            {
                if (DataCentre.UnlockCrowBird_Environment03[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird02_Env03)
            {
                if (DataCentre.UnlockDuckBird_Environment03[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird03_Env03)
            {
                if (DataCentre.UnlockEagleBird_Environment03[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird04_Env03)
            {
                if (DataCentre.UnlockPigeonBird_Environment03[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird05_Env03)
            {
                if (DataCentre.UnlockSeagulBird_Environment03[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird06_Env03)
            {
                if (DataCentre.UnlockOwlBird_Environment03[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
            if (isBird07_Env03)
            {
                if (DataCentre.UnlockSparrowBird_Environment03[buttonId])
                {
                    rawImage.color = Color.white;
                    GetComponent<Button>().enabled = true;
                }
                else
                {
                    rawImage.color = Color.grey;
                    GetComponent<Button>().enabled = false;
                }
            }
        }
    }




}
