/*
 * Shows a counter that starts at zero and rises by one on each R press.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathCount : MonoBehaviour {
    float deathCount;
    public Text deathText;

	void Awake()
    {
        deathText.text = deathCount.ToString();
    }
	// Update is called once per frame
	void Update ()
    {
		if(Input.GetKeyDown(KeyCode.R))
        {
            deathCount = deathCount + 1;
            Debug.Log(deathCount);
            deathText.text = deathCount.ToString();
        }
	}

}
