// Replacement for the EasyTween UI script that ActivateOnEnable calls: it opens its panel when
// closed and closes it when open, shown or hidden at once, with no tweening.
using UnityEngine;

public class EasyTween : MonoBehaviour
{
    public GameObject panel;

    public void OpenCloseObjectAnimation()
    {
        panel.SetActive(!panel.activeSelf);
    }
}
