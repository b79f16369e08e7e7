using UnityEngine;

public class Health : MonoBehaviour
{
	public float healthPoints = 99f;// sets initial healthPoints
    float healtRegen;
    private bool healthRegenEnabled = true; //bool o enable health regen incase other scripts need to call it

    private GUISkin guiSkin;
    private Texture2D blackTexture;

    void Update()
    {
        // Regen runs only below 100, and the clamp after it catches an overshoot, e.g. 99.9 plus
        // 0.5 becomes 100.
        if (healthRegenEnabled && healthPoints < 100f)
        {
            healthPoints += healtRegen * Time.deltaTime; // regens health based off healtRegen multiplied by Time.deltaTime to make it frame Independent
        }
      
        if (healthPoints > 100f)
        {
            healthPoints = 100f;
        }
        // At 0, regen turns off and nothing here turns it back on, and the death log repeats every
        // frame.
        if (healthPoints <= 0f)// If statement for when the player's healthPoints is lower than or equal to 0
        {
            healthPoints = 0f;// sets health to 0 when healthPoints is less than or equal to 0 so that health cannot regen
            healthRegenEnabled = false; //sets bool to false so that all the if statment conditions aren't met
            Debug.Log("YOU ARE DEAD!");//displays ypu are dead in console
        }
    }

    void OnGUI()
    {
        GUI.skin = guiSkin;


        // "F0" rounds to a whole number, so 99.6 shows as "100".
        GUI.Label(new Rect(Screen.width - 130, Screen.height - 90, 200, 50), healthPoints.ToString("F0"));//displays current health on screen off set from the bottom right by 130 and 90
    }
}
