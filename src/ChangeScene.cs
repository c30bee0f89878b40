using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetButton is true on every frame the button is held, so a single press may reach this
        // more than once.
        if (Input.GetButton("Jump"))
        {
            SceneManager.LoadScene("MainScene");
        }
    }
}
