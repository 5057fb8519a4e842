/*
 * Drives a rigidbody ball from mouse and keyboard. Update only latches input flags, and
 * FixedUpdate uses them to push along the camera's view, slam down with force scaled by height,
 * and stop in the air. The grounding component's IsGrounded allows one extra air jump and one slam
 * per flight.
 */
using UnityEngine;

public class controlman : MonoBehaviour
{
    public float thrust = 20f;    // force magnitude, tweak in Inspector
    public int jumpsRemaining = 1;  // one air jump after landing
    private bool wasGrounded;
    private int smash = 0;
    Rigidbody m_Rigidbody;

    /// <summary>
    /// Set in Update and cleared in FixedUpdate, so a press between physics steps is still handled
    /// once.
    /// </summary>
    bool jumpPressed;
    bool smashPressed;
    bool brakeHeld;
    grounding groundCheck;
    public GameObject cam;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        groundCheck = GetComponent<grounding>();
    }

    float gnddist() {
        // Cast a ray straight down
        if (Physics.Raycast(transform.position, Vector3.down, out RaycastHit hit, 100f))
        {
            return hit.distance; // distance to ground
        }
        return 0f;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
            jumpPressed = true;

        if (Input.GetKeyDown(KeyCode.LeftControl))
            smashPressed = true;

        brakeHeld = Input.GetKey(KeyCode.W);
    }

    void FixedUpdate()
    {
        // With ground 3.5 units below, the slam impulse is 35; 12 or more units gives 120, and no
        // ground within 100 units gives 0.
        float gdist = gnddist()*10; //multiplies height by 10, capped at 120
        gdist = Mathf.Clamp(gdist, 0, 120);
        // Jump / air jump
        if (jumpPressed)
        {
            if (groundCheck.IsGrounded)
            {
                m_Rigidbody.AddForce(cam.transform.forward *thrust, ForceMode.Impulse);
            }
            else if (jumpsRemaining > 0)
            {
                m_Rigidbody.AddForce(cam.transform.forward * thrust, ForceMode.Impulse);
                jumpsRemaining--;
            }
            jumpPressed = false;
        }

        // Ground slam
        if (smashPressed && !groundCheck.IsGrounded && (smash == 0))
        {
            m_Rigidbody.AddForce(Vector3.down * gdist, ForceMode.Impulse);
            smash=1;
        }
        smashPressed = false;

        // Brake / stop while holding W in air
        if (brakeHeld && !groundCheck.IsGrounded)
        {
            // A velocity change of minus the current velocity halts the ball within that physics
            // step.
            m_Rigidbody.AddForce(-m_Rigidbody.velocity * 1f, ForceMode.VelocityChange);
        }

        // Reset air jumps while grounded
        if (groundCheck.IsGrounded)
        {
            jumpsRemaining = 1;
        }
        if (!wasGrounded && groundCheck.IsGrounded && smash==1)
        {
            smash = 0;
        }
        wasGrounded = groundCheck.IsGrounded;
    }
}
