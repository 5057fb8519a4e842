/*
 * Mouse look: the cursor is locked at start, then each frame mouse movement turns pitch and yaw,
 * with pitch held within 75 degrees of level.
 */
using UnityEngine;

public class CamRotation : MonoBehaviour
{
    private float x;
    private float y;
    private Vector3 rotateValue;
    public float shakeDuration = 0f;
    public float shakeMagnitude = 0.2f;
    public float sens = 2f;
    Vector3 originalPos;


    // Start is called before the first frame update
    void Start()
    {
        originalPos = transform.localPosition;
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {
        y = Input.GetAxis("Mouse X");
        x = Input.GetAxis("Mouse Y");
        rotateValue = new Vector3(Mathf.Clamp(x*sens,-75f,75f), y*-1*sens, 0);
        rotateValue = transform.eulerAngles - rotateValue;
        // Unity reports angles in 0..360, so pitch is shifted into -180..180 before clamping; 350
        // becomes -10.
        transform.eulerAngles = new Vector3(Mathf.Clamp((rotateValue.x + 180f) % 360f - 180f, -75f, 75f), rotateValue.y, 0);
    }

}
