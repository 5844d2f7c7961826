/*
 * Serves a fixed five-string list by index and by length through the static Instance set in Awake.
 */
using UnityEngine;

public class ListBank : MonoBehaviour {

    private string[] contents = { "fffff", "kkkk", "3", "oioiio", "fgjgj" };
    public static ListBank Instance;

    void Awake(){
        Instance = this;

    }

    public string getListContent(int index)
    {
        return contents[index];

    }

    public int getListLength()
    {
        return contents.Length;
    }

}
