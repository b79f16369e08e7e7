/*
 * Replaces the open scene with the one named "test6" whenever gotoMain is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class goingtomainmenuscript : MonoBehaviour
{
    public void gotoMain()
    {
        SceneManager.LoadScene("test6");
    }
}
