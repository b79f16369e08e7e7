using UnityEngine;

public class DialogueManagement : MonoBehaviour {
    GameObject gameobject;
    DialogueManager dialoguer;
    DialogueTrigger dialoguer1;
   
    // Use this for initialization
    void Start()
    {
        // Both components must be on this same GameObject, or the trigger calls below have nothing
        // to call.
        dialoguer = GetComponent<DialogueManager>();
        dialoguer1 = GetComponent<DialogueTrigger>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// A "w" object starts the dialogue and then shows a sentence. A "wolf" object only moves on to
    /// the next sentence.
    /// </summary>
    public void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.CompareTag("w"))
        {
            dialoguer1.TriggerDialogue();
            dialoguer.DisplayNextSentence();
        }
        else if(Other.gameObject.CompareTag("wolf"))
        {
            dialoguer.DisplayNextSentence();
        }
      }
}
