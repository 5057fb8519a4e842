using UnityEngine;

public class grounding : MonoBehaviour
{
    public bool IsGrounded { get; private set; }
    SphereCollider col;
    Rigidbody m_Rigidbody;


    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        col = GetComponent<SphereCollider>();
    }

    void FixedUpdate()
    {

        // Scales the radius by y only, so the check assumes uniform scale.
        float checkRadius = col.radius * transform.localScale.y;
        float checkDist = 0.2f; // buffer outside sphere

        //Cast a sphere out of ball some dist in 5 directions. if it hits anything count it as grounded
        RaycastHit hit;
        // Reach from the centre is 0.95r + 0.2; with r = 0.5 that is 0.675, 0.175 past the
        // surface.
        bool hit1 = Physics.SphereCast(transform.position, checkRadius * 0.95f, Vector3.down, out hit, checkDist); //bottom ray
        bool hit2 = Physics.SphereCast(transform.position, checkRadius * 0.95f, Vector3.left, out hit, checkDist);
        bool hit3 = Physics.SphereCast(transform.position, checkRadius * 0.95f, Vector3.right, out hit, checkDist);
        bool hit4 = Physics.SphereCast(transform.position, checkRadius * 0.95f, Vector3.forward, out hit, checkDist);
        bool hit5 = Physics.SphereCast(transform.position, checkRadius * 0.95f, Vector3.back, out hit, checkDist);

        // A hit to the side also counts, so touching a wall allows grounded jumps and resets air
        // jumps.
        IsGrounded = hit1 || hit2 || hit3 || hit4 || hit5;
    }

}
