/*
 * Each frame this turns the player body sideways by mouse X and tilts the camera by a built-up,
 * clamped mouse Y. It then sets the rigidbody's flat velocity from the movement axes and adds an
 * upward push when Space is pressed. Looking runs only while cursorlocked is true, and UISettings
 * sets that flag.
 */
using UnityEngine;

public class FPSControl_transform : MonoBehaviour
{
    [SerializeField] private float Sensetivity = 150f;
    [SerializeField] private float MoveSpeed = 400f;

    [SerializeField] private GameObject Player;
    [SerializeField] private GameObject Camera;

    [SerializeField] public Rigidbody Rigidbody;

    [SerializeField] public bool cursorlocked = true;

    private float mouseX;
    private float mouseY;
    private float xrot;
    /// <summary>
    /// Pitch built up across frames, so the clamp keeps the camera between -90 and 90 degrees.
    /// </summary>
    private float yrot;

    private int jumpCount;

    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    void Update()
    {
        lookControl();
        movementControl();
    }

    void lookControl()
    {
        if(cursorlocked == true)
        {
            mouseX = Input.GetAxis("Mouse X") * Sensetivity * Time.deltaTime;
            mouseY = Input.GetAxis("Mouse Y") * Sensetivity * Time.deltaTime;

            // Only this frame's change, because Rotate adds it onto the current yaw.
            xrot = mouseX;
            yrot -= mouseY;
            yrot = Mathf.Clamp(yrot, -90f, 90f);

            Player.transform.Rotate(new Vector3(0f, xrot, 0f));
            // Set outright, relative to the player body that carries the yaw.
            Camera.transform.localRotation = Quaternion.Euler(yrot, 0f, 0f);
        }
    }

    void movementControl()
    {
        float verticalInput = Input.GetAxis("Vertical");
        float horizontalInput = Input.GetAxis("Horizontal");

        // Taken from this object's own transform, not from the Player field.
        Vector3 forwardDirection = transform.forward;
        Vector3 sideDirection = transform.right;

        // The length is clamped to 1, so pressing two keys at once is no faster than one.
        Vector3 movesDirection = Vector3.ClampMagnitude((verticalInput * forwardDirection) + (horizontalInput * sideDirection), 1f);

        // The flat velocity is replaced each frame while the vertical part is kept, so falls and
        // jumps carry on; for example, forward input 1 gives forward speed 400.
        Rigidbody.velocity = (movesDirection * MoveSpeed) + new Vector3(0f, Rigidbody.velocity.y, 0f);

        // GetKeyDown is true only on the frame Space goes down, so a press jumps once; the added
        // speed grows with mass.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            jumpCount += 1;
            // Mass 1.5 adds 3 units per second upward.
            Rigidbody.velocity += new Vector3(0f, Rigidbody.mass * 2f, 0f);
            Debug.Log("I Jumped!!! Try: " + jumpCount);
        }
    }
}
