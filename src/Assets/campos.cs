using UnityEngine;

public class campos : MonoBehaviour
{
    public GameObject ball;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies only position, so the camera follows the ball without inheriting its spin.
        transform.position = ball.transform.position;
    }
}
