using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Queues a dialogue's sentences and shows them one at a time in dialogueText.
/// </summary>
public class DialogueManager : MonoBehaviour
{
    public Text dialogueText;
    Queue<string> sentences = new Queue<string>();

    /// <summary>
    /// Starting only queues the sentences; DisplayNextSentence shows the first.
    /// </summary>
    public void StartDialogue(string[] dialogue)
    {
        sentences.Clear();
        foreach (string sentence in dialogue)
        {
            sentences.Enqueue(sentence);
        }
    }

    /// <summary>
    /// With no sentence left, the dialogue ends and its text is cleared.
    /// </summary>
    public void DisplayNextSentence()
    {
        if (sentences.Count == 0)
        {
            dialogueText.text = "";
            return;
        }
        dialogueText.text = sentences.Dequeue();
    }
}
