using UnityEngine;

public class FirstScene : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetButton("Jump"))
        {
            // Only this object is removed; the scene stays loaded.
            Destroy(gameObject);
        }
    }
}
