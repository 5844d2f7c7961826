/*
 * Holds the game's shared progress and settings as static fields, so every scene and script reads
 * and writes the same values without a reference to a DataCentre instance. Save writes a chosen
 * subset of these fields to PreviewLabs.PlayerPrefs under fixed string keys and then flushes. Load
 * reads the same keys back, passing each field's current value as the default, so anything never
 * saved keeps its initializer value. Arrays go through SaveArray and LoadArray, which store one
 * key per element. MainMenuController calls Load each time it is enabled and
 * LevelSelectionController calls Save when a level is picked, so between those calls the in-memory
 * fields are the live copy.
 */
using UnityEngine;


/// <summary>
/// Derives from MonoBehaviour, but every member is static, so none of the code here needs an
/// instance placed in a scene.
/// </summary>
public class DataCentre : MonoBehaviour {
    /// <summary>
    /// Level index chosen in a menu: LevelSelectionController stores the button's number as is,
    /// while MainMenuController stores it minus one; persisted by Save under the key CurrentLevel.
    /// </summary>
    public static int CurrentLevel = 0;
 
    public static int SelectedWeaponMenu = 0;
    public static int headShots = 0;

    /// <summary>
    /// Both counters start at 1 and are saved and loaded under keys equal to their names.
    /// </summary>
    public static int OneTimeTotalCoins = 1;
    public static int OneTimePopupCoins = 1;

    public static int MAX_LIVES = 5;
   

    /// <summary>
    /// Saved under the key noAds and checked by both menu controllers when they are enabled.
    /// </summary>
    public static bool noAds = false;

    /// <summary>
    /// Starting balance: Load passes the current value as its default, so on a first run with no
    /// saved Coins key the player has 1000.
    /// </summary>
    public static int Coins = 1000;
    public static int BirdHunted = 0;

    public static int totalGrenades = 0;

    /// <summary>
    /// Environment chosen in the main menu (1 to 3) and the selected bird per environment (1 to 7
    /// as read by LevelSelectionController); Save and Load don't cover these four, so they start
    /// each run at the C# default of 0.
    /// </summary>
    public static int EnvID;
    public static int BirdID_Env01;
    public static int BirdID_Env02;
    public static int BirdID_Env03;



    /// <summary>
    /// Seven flags each, the same count as the bird kinds in the per-bird arrays below; only entry
    /// 0 starts true.
    /// </summary>
    public static bool[] UnlockBirdEnvironment1 = { true, false, false, false,false,false, false };
    public static bool[] UnlockBirdEnvironment2 = { true, false, false, false, false, false, false };
    public static bool[] UnlockBirdEnvironment3 = { true, false, false, false, false, false, false };


    /// <summary>
    /// Ten flags per bird and environment; LevelSelectionController counts the true entries to
    /// choose where its scroll view starts, so with only entry 0 true a first run starts on index
    /// 0.
    /// </summary>
    public static bool[] UnlockCrowBird_Environment01 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockDuckBird_Environment01 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockEagleBird_Environment01 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockPigeonBird_Environment01 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockSeagulBird_Environment01 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockOwlBird_Environment01 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockSparrowBird_Environment01 = { true, false, false, false, false, false, false, false, false, false };

    public static bool[] UnlockCrowBird_Environment02 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockDuckBird_Environment02 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockEagleBird_Environment02 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockPigeonBird_Environment02 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockSeagulBird_Environment02 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockOwlBird_Environment02 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockSparrowBird_Environment02 = { true, false, false, false, false, false, false, false, false, false };

    public static bool[] UnlockCrowBird_Environment03 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockDuckBird_Environment03 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockEagleBird_Environment03 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockPigeonBird_Environment03 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockSeagulBird_Environment03 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockOwlBird_Environment03 = { true, false, false, false, false, false, false, false, false, false };
    public static bool[] UnlockSparrowBird_Environment03 = { true, false, false, false, false, false, false, false, false, false };
    /// <summary>
    /// These ten-entry tables for cash, bonus, game time and totalLevelsZomies are not part of Save
    /// or Load, so their values come from these initializers on every run.
    /// </summary>
    public static int[] LevelCompleteCash = { 100, 120, 120, 250, 150, 200, 220, 300, 200, 250 };
    public static int[] LevelCompleteBonus = { 30, 40, 50, 70, 60, 70, 70, 80, 70, 80 };
    /// <summary>
    /// Three flags; MainMenuController counts the true ones to centre its environment view, and
    /// Save stores them as UnlockEnvironment0, UnlockEnvironment1 and UnlockEnvironment2.
    /// </summary>
    public static bool[] UnlockEnvironment = { true, false, false };
    public static bool[] UnlockBird = { true, false, false, false, false, false, false };
    public static int[] totalGameTime = { 60, 80, 100, 120, 130, 150, 160, 180, 200, 220 };
    public static int[] totalLevelsZomies = { 2, 5, 7, 15, 22, 26, 33, 39, 40, 45 };

    /// <summary>
    /// Audio levels are saved as floats and AUTOFIRING as a bool, each under its own name.
    /// </summary>
    public static float MUSIC = 1;
    public static float SOUND = 1;
    public static bool AUTOFIRING = true;
    public static bool CutSceneShown = false;
    public static bool FirstTimeReward = true;


	public static string LastDateAd1 = string.Empty;
  
    /// <summary>
    /// Not persisted; the environment buttons in MainMenuController clear it, and
    /// LevelSelectionController reads it on enable to decide which back button object is active.
    /// </summary>
    public static bool backButtonDisable = false;

    /// <summary>
    /// Ownership is held in ints rather than bools, so these arrays use the int overloads of
    /// SaveArray and LoadArray; UnlockedGrenadeWeapon is not in Save or Load.
    /// </summary>
    public static int[] UnlockPrimaryWeapon = { 0, 0, 0, 0 };
    public static int[] UnlockedSecondaryWeapon = { 1, 0 };
    public static int[] UnlockedGrenadeWeapon = { 0, 0 };
    /// <summary>
    /// Price tables with the same lengths as the unlock arrays above: four primary, two secondary
    /// and two grenade entries.
    /// </summary>
    public static int[] PrimaryWeaponPrice = { 2000, 10000, 25000, 50000 };
    public static int[] SecondaryWeaponPrice = { 0, 30000 };
    public static int[] GrenadeWeaponPrice = { 5000, 10000 };
    /// <summary>
    /// Nineteen entries rising by 100 from 200 to 2000; not saved or loaded here.
    /// </summary>
    public static int[] DailyRewardArray = { 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800 ,1900,2000};

    public static int PrimarySelectionState = 0;
    public static int SecondarySelectionState = 0;
    public static int GrenadeSelectionState = 0;
    /// <summary>
    /// Saved and loaded like the unlock arrays, one int key per slot.
    /// </summary>
    public static int[] PrimaryEquiped = { 0, 0, 0, 0 };
    public static int[] SecondaryEquiped = { 1, 0 };

	public static bool isSMGPurchased = false;
    /// <summary>
    /// Four counters saved and loaded under keys equal to their names.
    /// </summary>
    public static int AdsIncrement2000 = 0;
    public static int AdsIncrement5000 = 0;
    public static int AdsIncrement15000 = 0;
    public static int AdsIncrement50000 = 0;

    /// <summary>
    /// Writes each field with the Set call matching its type, then flushes. A key added here needs
    /// the identical string in Load, otherwise the value is written but never read back.
    /// </summary>
    public static void Save()
    {
        PreviewLabs.PlayerPrefs.SetInt("Coins", Coins);
        PreviewLabs.PlayerPrefs.SetInt("totalGrenades", totalGrenades);
        PreviewLabs.PlayerPrefs.SetInt("BirdHunted", BirdHunted);
        PreviewLabs.PlayerPrefs.SetBool("noAds", noAds);
		PreviewLabs.PlayerPrefs.SetBool("isSMGPurchased",isSMGPurchased);

        

        PreviewLabs.PlayerPrefs.SetFloat("MUSIC", MUSIC);
        PreviewLabs.PlayerPrefs.SetFloat("SOUND", SOUND);
        PreviewLabs.PlayerPrefs.SetBool("AUTOFIRING", AUTOFIRING);

        PreviewLabs.PlayerPrefs.SetInt("OneTimePopupCoins", OneTimePopupCoins);
        PreviewLabs.PlayerPrefs.SetInt("OneTimeTotalCoins", OneTimeTotalCoins);
        PreviewLabs.PlayerPrefs.SetBool("CutSceneShown", CutSceneShown);
        PreviewLabs.PlayerPrefs.SetBool("FirstTimeReward", FirstTimeReward);



        PreviewLabs.PlayerPrefs.SetInt("CurrentLevel", CurrentLevel);
        PreviewLabs.PlayerPrefs.SetString("LastDateAd1", LastDateAd1);

        
        // Arrays are written element by element; for example UnlockBirdEnvironment1 becomes keys
        // UnlockBirdEnvironment10 through UnlockBirdEnvironment16.
        SaveArray(UnlockBirdEnvironment1, "UnlockBirdEnvironment1");
        SaveArray(UnlockBirdEnvironment2, "UnlockBirdEnvironment2");
        SaveArray(UnlockBirdEnvironment3, "UnlockBirdEnvironment3");



        SaveArray(UnlockCrowBird_Environment01, "UnlockCrowBird_Environment01");
        SaveArray(UnlockDuckBird_Environment01, "UnlockDuckBird_Environment01");
        SaveArray(UnlockEagleBird_Environment01, "UnlockEagleBird_Environment01");
        SaveArray(UnlockPigeonBird_Environment01, "UnlockPigeonBird_Environment01");
        SaveArray(UnlockSeagulBird_Environment01, "UnlockSeagulBird_Environment01");
        SaveArray(UnlockOwlBird_Environment01, "UnlockOwlBird_Environment01");
        SaveArray(UnlockSparrowBird_Environment01, "UnlockSparrowBird_Environment01");

        SaveArray(UnlockCrowBird_Environment02, "UnlockCrowBird_Environment02");
        SaveArray(UnlockDuckBird_Environment02, "UnlockDuckBird_Environment02");
        SaveArray(UnlockEagleBird_Environment02, "UnlockEagleBird_Environment02");
        SaveArray(UnlockPigeonBird_Environment02, "UnlockPigeonBird_Environment02");
        SaveArray(UnlockSeagulBird_Environment02, "UnlockSeagulBird_Environment02");
        SaveArray(UnlockOwlBird_Environment02, "UnlockOwlBird_Environment02");
        SaveArray(UnlockSparrowBird_Environment02, "UnlockSparrowBird_Environment02");

        SaveArray(UnlockCrowBird_Environment03, "UnlockCrowBird_Environment03");
        SaveArray(UnlockDuckBird_Environment03, "UnlockDuckBird_Environment03");
        SaveArray(UnlockEagleBird_Environment03, "UnlockEagleBird_Environment03");
        SaveArray(UnlockPigeonBird_Environment03, "UnlockPigeonBird_Environment03");
        SaveArray(UnlockSeagulBird_Environment03, "UnlockSeagulBird_Environment03");
        SaveArray(UnlockOwlBird_Environment03, "UnlockOwlBird_Environment03");
        SaveArray(UnlockSparrowBird_Environment03, "UnlockSparrowBird_Environment03");

      
        SaveArray(UnlockEnvironment, "UnlockEnvironment");

        // These int arrays resolve to the int overload of SaveArray, so each slot is stored with
        // SetInt.
        SaveArray(UnlockedSecondaryWeapon, "UnlockedSecondaryWeapon");
        SaveArray(UnlockPrimaryWeapon, "UnlockPrimaryWeapon");


        SaveArray(PrimaryEquiped, "PrimaryEquiped");
        SaveArray(SecondaryEquiped, "SecondaryEquiped");



        PreviewLabs.PlayerPrefs.SetInt("AdsIncrement2000", AdsIncrement2000);
        PreviewLabs.PlayerPrefs.SetInt("AdsIncrement5000", AdsIncrement5000);
        PreviewLabs.PlayerPrefs.SetInt("AdsIncrement15000", AdsIncrement15000);
        PreviewLabs.PlayerPrefs.SetInt("AdsIncrement50000", AdsIncrement50000);

        // Flush comes after every Set call, so the whole batch above is committed in one step.
        PreviewLabs.PlayerPrefs.Flush();
    }



    /// <summary>
    /// Reads the keys Save writes, each with the field's current value as the default, so a missing
    /// key leaves the field unchanged. A first run keeps the initializers (Coins stays 1000), and
    /// calling Load after unsaved in-memory changes replaces them with the stored values.
    /// </summary>
    public static void Load()
    {
        Coins=PreviewLabs.PlayerPrefs.GetInt("Coins", Coins);
        totalGrenades = PreviewLabs.PlayerPrefs.GetInt("totalGrenades", totalGrenades);
        BirdHunted = PreviewLabs.PlayerPrefs.GetInt("BirdHunted", BirdHunted);
        noAds = PreviewLabs.PlayerPrefs.GetBool("noAds", noAds);
		isSMGPurchased=PreviewLabs.PlayerPrefs.GetBool("isSMGPurchased", isSMGPurchased);


        MUSIC=PreviewLabs.PlayerPrefs.GetFloat("MUSIC", MUSIC);
        SOUND = PreviewLabs.PlayerPrefs.GetFloat("SOUND", SOUND);
        AUTOFIRING = PreviewLabs.PlayerPrefs.GetBool("AUTOFIRING", AUTOFIRING);


        OneTimePopupCoins = PreviewLabs.PlayerPrefs.GetInt("OneTimePopupCoins", OneTimePopupCoins);
        OneTimeTotalCoins = PreviewLabs.PlayerPrefs.GetInt("OneTimeTotalCoins", OneTimeTotalCoins);
        CutSceneShown = PreviewLabs.PlayerPrefs.GetBool("CutSceneShown", CutSceneShown);
        FirstTimeReward = PreviewLabs.PlayerPrefs.GetBool("FirstTimeReward", FirstTimeReward);



        CurrentLevel = PreviewLabs.PlayerPrefs.GetInt("CurrentLevel", CurrentLevel);
        LastDateAd1 = PreviewLabs.PlayerPrefs.GetString("LastDateAd1", LastDateAd1);

        // These four scalars are read here, before the arrays, while Save writes them last; order
        // doesn't matter because every key is independent.
        AdsIncrement2000 = PreviewLabs.PlayerPrefs.GetInt("AdsIncrement2000", AdsIncrement2000);
        AdsIncrement5000 = PreviewLabs.PlayerPrefs.GetInt("AdsIncrement5000", AdsIncrement5000);
        AdsIncrement15000 = PreviewLabs.PlayerPrefs.GetInt("AdsIncrement15000", AdsIncrement15000);
        AdsIncrement50000 = PreviewLabs.PlayerPrefs.GetInt("AdsIncrement50000", AdsIncrement50000);
       

        
        // LoadArray assigns into the existing arrays instead of replacing them, so any other
        // reference to these arrays sees the loaded flags.
        LoadArray(UnlockBirdEnvironment1, "UnlockBirdEnvironment1");
        LoadArray(UnlockBirdEnvironment2, "UnlockBirdEnvironment2");
        LoadArray(UnlockBirdEnvironment3, "UnlockBirdEnvironment3");



        LoadArray(UnlockCrowBird_Environment01, "UnlockCrowBird_Environment01");
        LoadArray(UnlockDuckBird_Environment01, "UnlockDuckBird_Environment01");
        LoadArray(UnlockEagleBird_Environment01, "UnlockEagleBird_Environment01");
        LoadArray(UnlockPigeonBird_Environment01, "UnlockPigeonBird_Environment01");
        LoadArray(UnlockSeagulBird_Environment01, "UnlockSeagulBird_Environment01");
        LoadArray(UnlockOwlBird_Environment01, "UnlockOwlBird_Environment01");
        LoadArray(UnlockSparrowBird_Environment01, "UnlockSparrowBird_Environment01");

        LoadArray(UnlockCrowBird_Environment02, "UnlockCrowBird_Environment02");
        LoadArray(UnlockDuckBird_Environment02, "UnlockDuckBird_Environment02");
        LoadArray(UnlockEagleBird_Environment02, "UnlockEagleBird_Environment02");
        LoadArray(UnlockPigeonBird_Environment02, "UnlockPigeonBird_Environment02");
        LoadArray(UnlockSeagulBird_Environment02, "UnlockSeagulBird_Environment02");
        LoadArray(UnlockOwlBird_Environment02, "UnlockOwlBird_Environment02");
        LoadArray(UnlockSparrowBird_Environment02, "UnlockSparrowBird_Environment02");

        LoadArray(UnlockCrowBird_Environment03, "UnlockCrowBird_Environment03");
        LoadArray(UnlockDuckBird_Environment03, "UnlockDuckBird_Environment03");
        LoadArray(UnlockEagleBird_Environment03, "UnlockEagleBird_Environment03");
        LoadArray(UnlockPigeonBird_Environment03, "UnlockPigeonBird_Environment03");
        LoadArray(UnlockSeagulBird_Environment03, "UnlockSeagulBird_Environment03");
        LoadArray(UnlockOwlBird_Environment03, "UnlockOwlBird_Environment03");
        LoadArray(UnlockSparrowBird_Environment03, "UnlockSparrowBird_Environment03");

        LoadArray(UnlockEnvironment, "UnlockEnvironment");
     



        LoadArray(UnlockedSecondaryWeapon, "UnlockedSecondaryWeapon");
        LoadArray(UnlockPrimaryWeapon, "UnlockPrimaryWeapon");


        LoadArray(PrimaryEquiped, "PrimaryEquiped");
        LoadArray(SecondaryEquiped, "SecondaryEquiped");


    }





    /// <summary>
    /// Writes one key per element, formed as the tag followed by the decimal index with no
    /// separator; the array's length decides how many keys are written.
    /// </summary>
    private static void SaveArray(bool[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            PreviewLabs.PlayerPrefs.SetBool(tag + i, array[i]);
        }
    }

    /// <summary>
    /// Same key scheme as the bool version, storing each element with SetInt.
    /// </summary>
    private static void SaveArray(int[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            PreviewLabs.PlayerPrefs.SetInt(tag + i, array[i]);
        }
    }

    /// <summary>
    /// Same key scheme, storing each element with SetFloat.
    /// </summary>
    private static void SaveArray(float[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            PreviewLabs.PlayerPrefs.SetFloat(tag + i, array[i]);
        }
    }
    /// <summary>
    /// Same key scheme, storing each element with SetString.
    /// </summary>
    private static void SaveArray(string[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            PreviewLabs.PlayerPrefs.SetString(tag + i, array[i]);
        }
    }


    /// <summary>
    /// Reads the tag plus index for each index within the array's current length, with the
    /// element's present value as the default. Saved keys beyond that length are ignored and
    /// missing ones keep the initializer. Example: if UnlockEnvironment1 was saved true and
    /// UnlockEnvironment2 never was, {true,false,false} becomes {true,true,false}.
    /// </summary>
    private static void LoadArray(bool[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = PreviewLabs.PlayerPrefs.GetBool(tag + i, array[i]);
        }
    }

    /// <summary>
    /// Int counterpart of the loop above; elements with no saved key keep their initial 0 or 1.
    /// </summary>
    private static void LoadArray(int[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = PreviewLabs.PlayerPrefs.GetInt(tag + i, array[i]);
        }
    }

    /// <summary>
    /// Float counterpart, with the same default-on-missing rule.
    /// </summary>
    private static void LoadArray(float[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = PreviewLabs.PlayerPrefs.GetFloat(tag + i, array[i]);
        }
    }
    /// <summary>
    /// String counterpart, with the same default-on-missing rule.
    /// </summary>
    private static void LoadArray(string[] array, string tag)
    {
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = PreviewLabs.PlayerPrefs.GetString(tag + i, array[i]);
        }
    }
}
