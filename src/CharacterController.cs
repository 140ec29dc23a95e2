/*
 * Moves the object along its own axes from keyboard input each frame, faster while Left Shift is
 * held, and locks the cursor from start until Escape frees it.
 */
using UnityEngine;

public class CharacterController : MonoBehaviour
{
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    public float speed = 2.0f;
    public float sprintSpeed = 4.0f;

    private float translation;
    private float straffe;
    void Update()
    {
        float curSpeed = 1.0f;
        if(Input.GetKey(KeyCode.LeftShift))
        {
            curSpeed = sprintSpeed;
        }
        else
        {
            curSpeed = speed;
        }

        // The step is per frame, so axis 1 at sprint speed 4 over a 0.02 s frame moves 0.08 units.
        translation = Input.GetAxis("Vertical") * curSpeed * Time.deltaTime;
        straffe = Input.GetAxis("Horizontal") * curSpeed * Time.deltaTime;
        transform.Translate(straffe, 0, translation);

        if(Input.GetKeyDown("escape"))
        {
            Cursor.lockState = CursorLockMode.None;
        }
    }
}
