/*
 * Holds the dialogue UI's image, text and canvas, and hides the canvas at start.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Manager : MonoBehaviour
{
    public Image image;
    public TMP_Text text;
    public GameObject canvas;

    void Start()
    {
        canvas.SetActive(false);
    }
}
