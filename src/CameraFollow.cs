/*
 * Each frame, keeps this object's x at 1.19 units beyond the followed transform, optionally
 * mirroring the main camera's view once at start.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public bool mirror;
    public Transform goToFollow;
    void Start()
    {
        if (mirror == true)
        {
            Matrix4x4 mat = Camera.main.projectionMatrix;
            // A negative x scale flips the rendered image left to right.
            mat *= Matrix4x4.Scale(new Vector3(-1, 1, 1));
            Camera.main.projectionMatrix = mat;
        }
    }
    void Update()
    {
        transform.position = new Vector3(this.goToFollow.position.x + 1.19f, transform.position.y, transform.position.z);

    }
}
