/*
 * When an object tagged Player enters this trigger, moves the player and camera to set coordinates
 * and sets the player's scale outright.
 */
using UnityEngine;

public class ChangeScreen : MonoBehaviour
{
    public Transform transformPlayer;
    public Transform transformCamera;
    public float xPlayer;
    public float yPlayer;
    public float xCamera;
    public float yCamera;
    public float xScale;
    public float yScale;

    
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            transformPlayer.position = new Vector3(xPlayer, yPlayer, 0);
            transformPlayer.localScale = new Vector3(xScale, yScale, 1);
            // A z of -10 keeps the camera in front of the sprites at z = 0.
            transformCamera.position = new Vector3(xCamera, yCamera, -10);
        }
    }




}
