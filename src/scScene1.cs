/*
 * Hides the assigned button, then loads the scene at build index 0.
 */
using UnityEngine;


public class scScene1 : MonoBehaviour {
	
    public GameObject button;
    
    public void gamescene()
    { button.SetActive(false);

        UnityEngine.SceneManagement.SceneManager.LoadScene(0);

    }
}
