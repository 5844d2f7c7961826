using UnityEngine;

/// <summary>
/// Loads scenes for the menus, by name or by build index.
/// </summary>
public class MenuManager : Singleton<MenuManager>
{
    public void LoadScene(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }

    public void LoadScene(int sceneIndex)
    {
        Application.LoadLevel(sceneIndex);
    }
}
