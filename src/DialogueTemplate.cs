/*
 * Asset holding one dialogue line's text and its sprite.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "BitOfDialogue", menuName = "NewBitofDialogue")]
public class DialogueTemplate : ScriptableObject
{
    public string text;
    public Sprite sprite;
}
