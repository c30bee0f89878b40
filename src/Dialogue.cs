/*
 * Shows dialogue entry i by copying its text and sprite into the shared Manager's UI and turning
 * the canvas on.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Dialogue : MonoBehaviour
{
    public Manager manager;
    public DialogueTemplate[] dialogueTemplate;
    public void Action(int i)
    {
        manager.canvas.SetActive(false);
        manager.canvas.SetActive(true);
        // i must be a valid index into dialogueTemplate, or this throws.
        manager.text.text = dialogueTemplate[i].text;
        manager.image.sprite = dialogueTemplate[i].sprite;
    }
}
