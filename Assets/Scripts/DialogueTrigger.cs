using UnityEngine;

/// <summary>
/// Holds the dialogue's sentences and starts it on the DialogueManager beside it.
/// </summary>
public class DialogueTrigger : MonoBehaviour
{
    public string[] sentences;

    public void TriggerDialogue()
    {
        GetComponent<DialogueManager>().StartDialogue(sentences);
    }
}
