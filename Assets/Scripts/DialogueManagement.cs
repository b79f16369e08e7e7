/*
 * Advances dialogue when this object's trigger is entered: an object tagged "w" first starts the
 * dialogue through DialogueTrigger and then shows the next sentence, while one tagged "wolf" only
 * shows the next sentence.
 */
using UnityEngine;

public class DialogueManagement : MonoBehaviour {
    GameObject gameobject;
    DialogueManager dialogueManager;
    DialogueTrigger dialogueTrigger;
   
    // Use this for initialization
    void Start()
    {
        // Both components are looked up on this same GameObject, which must carry them before
        // OnTriggerEnter runs.
        dialogueManager = GetComponent<DialogueManager>();
        dialogueTrigger = GetComponent<DialogueTrigger>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("w"))
        {
            dialogueTrigger.TriggerDialogue();
            dialogueManager.DisplayNextSentence();
        }
        else if(other.gameObject.CompareTag("wolf"))
        {
            dialogueManager.DisplayNextSentence();
        }
      }
}
