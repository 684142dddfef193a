/*
 * Smoothly moves the camera toward the static target, offset horizontally toward whichever way the
 * player faces. Awake defaults the target to the Character when nothing else has set it, such as a
 * boss intro.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public static Transform target;
    [SerializeField]
    private float speed = 2.0f;
    public float x = 4f;
    public float y = 1.1f;
    public float z = -10f;

    void Awake()
    {
        // Because target is static, a value set earlier by another script is kept rather than
        // overwritten.
        if (!target)
            target = FindObjectOfType<Character>().transform;
    }
    void Update()
    {
        if (Character.PlayerDirection == 1)
        {
            Vector3 position = target.position;
            position.x += x;
            position.y += y;
            position.z = z;
            // Lerp by speed times deltaTime closes a fraction of the gap each frame. With speed 2
            // at 60 fps, it covers about 3.3% of the remaining distance.
            transform.position = Vector3.Lerp(transform.position, position, speed * Time.deltaTime);
        }
        if (Character.PlayerDirection == 2)
        {
            Vector3 position = target.position;
            // Facing left mirrors the horizontal offset so the view leads the player.
            position.x += -x;
            position.y += y;
            position.z = z;
            transform.position = Vector3.Lerp(transform.position, position, speed * Time.deltaTime);
        }
    }
}
