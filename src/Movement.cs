/*
 * Moves a 2D rigidbody by raw axis input, faces the sprite by horizontal direction, plays a sound
 * on a button press and loads Credits on K. Input is read in Update and applied in FixedUpdate,
 * with pIsPressed carrying the press across.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Movement : MonoBehaviour
{
    public Rigidbody2D rb; 
    public int speed;
    private Vector2 movement;
    private bool pIsPressed;
    public SpriteRenderer spriteRenderer;
    public Sprite flipRight, flipLeft;
    public AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {

     

        movement.x = Input.GetAxisRaw("Horizontal");
        movement.y = Input.GetAxisRaw("Vertical");

        

        // Between -0.1 and 0.1 neither branch runs, so the last facing sprite stays.
        if (Input.GetAxisRaw("Horizontal") >= 0.1)
        {
            spriteRenderer.sprite = flipRight;

        }
        else if (Input.GetAxisRaw("Horizontal") <= -0.1)
        {
            spriteRenderer.sprite = flipLeft;
        }

        
        if (Input.GetButtonDown("Pedo")) pIsPressed = true;
        if (Input.GetKeyDown("k"))
            {
                SceneManager.LoadScene("Credits");
            }
    }

    void FixedUpdate()
    {

        // Diagonal input isn't normalized: (1,1) moves about 1.41 times speed per second.
        rb.MovePosition(rb.position + movement * speed * Time.fixedDeltaTime); 

        if (pIsPressed)
        {
            audioSource.Play();
            pIsPressed = false;
        }
       
    }

}
