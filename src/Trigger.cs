using UnityEngine;

public class Trigger : MonoBehaviour
{
    public bool isDialogue;
    public Dialogue dialogue;
    public Function function;
    [SerializeField]
    private bool isTriggered;
    public Manager manager;
    public int i;
    public bool canInteract;
    public Trigger otherTrigger;


    void OnTriggerEnter2D(Collider2D collision)
    {
        // Update runs every frame, so this flag is what limits interaction to the
        // player.
        if (collision.CompareTag("Player")) isTriggered = true;
    }

    void Update()
    {
        if (canInteract)
        {
            if (Input.GetButtonDown("Jump") && isTriggered)
            {
                if (isDialogue)
                {
                    // Each press shows entry i and then moves to the next, wrapping to the first.
                    dialogue.Action(i);
                    i = (i + 1) % dialogue.dialogueTemplate.Length;
                }
                else
                
                function.Action();
                
            }
        }




    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player")) isTriggered = false;

        // This runs for any collider that leaves, not just the player.
        manager.canvas.SetActive(false);

    }

}
