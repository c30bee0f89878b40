/*
 * Logs a fixed message to the console when Action runs.
 */
using UnityEngine;

public class Function : MonoBehaviour
{
    public void Action()
    {
        Debug.Log("Funcionó!");
    }
}
