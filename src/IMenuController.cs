/// <summary>
/// Base of every menu screen. A menu opens the next one and remembers itself as that menu's
/// previous, so the next one can go back to it. Being a GameController, a menu also receives the
/// level events that GameManager broadcasts.
/// </summary>
public class IMenuController : GameController
{
    private IMenuController previousMenu;

    public void SwitchNextMenu(IMenuController nextMenu)
    {
        nextMenu.setPreviousMenu(this);
        nextMenu.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }

    public void SwitchPreviousMenu()
    {
        previousMenu.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }

    public void setPreviousMenu(IMenuController menu)
    {
        previousMenu = menu;
    }

    public virtual void Update()
    {
    }
}
