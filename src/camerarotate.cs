using UnityEngine;

/// <summary>
/// Tilts the camera up and down with the vertical look input, while enabled.
/// </summary>
public class camerarotate : MonoBehaviour
{
    public float speed = 2f;

    void Update()
    {
        transform.Rotate(new Vector3(-Input.GetAxis("Mouse Y") * speed, 0, 0));
    }
}
