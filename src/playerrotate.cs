using UnityEngine;

/// <summary>
/// Turns the player about the vertical axis with the horizontal look input, while enabled.
/// </summary>
public class playerrotate : MonoBehaviour
{
    public float speed = 2f;

    void Update()
    {
        transform.Rotate(new Vector3(0, Input.GetAxis("Mouse X") * speed, 0));
    }
}
