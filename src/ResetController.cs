using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetController : MonoBehaviour {


	// Use this for initialization
	void Start ()
    {
		
	}



    // Update is called once per frame
    void Update ()
    {
		// Reloading the active scene's own build index restarts the level.
		if(Input.GetKeyDown(KeyCode.R))
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
