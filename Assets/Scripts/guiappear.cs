/*
 * Shows an attack button, an image and a text only while a Player-tagged collider is inside this
 * object's trigger: Start hides them, entering shows them and leaving hides them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class guiappear : MonoBehaviour
{
    
    [SerializeField] private Button attack2;
    [SerializeField] private Image image1;
    [SerializeField] private Text texter;
   
    public void Start()
    {

        // Only the components' enabled flags change; their GameObjects stay active throughout.
        attack2.enabled = false;
        texter.enabled = false;
        image1.enabled = false;
       
    }
    private void OnTriggerEnter(Collider other)
    {
        
           
        if (other.gameObject.CompareTag("Player"))
        {
            attack2.enabled = true;
            image1.enabled = true;
            texter.enabled = true;
           
           
        }


    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            attack2.enabled = false;
            image1.enabled = false;
            texter.enabled = false;

        }
    }
}
