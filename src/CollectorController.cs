/*
 * Handles the player's trigger contacts. Pickups are destroyed and counted, and the finish loads
 * the next scene by build index only when the count equals objGoal. Hazards deactivate the player
 * and show the death screen. The two portals send the player to each other's position, and
 * portLag, cleared in Update after portWait seconds, stops the arrival portal from sending it
 * straight back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CollectorController : MonoBehaviour {


    public float objCount, objGoal;
    public GameObject deathScreen;
    public Text deathText;
    public GameObject portal1, portal2;
    bool portLag;
    float timer, portWait = 1f;
    // Use this for initialization

    void Start()
    {
        deathText.text = string.Empty;
        deathScreen.SetActive(false);
       
    }
    
    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        
        if(portLag == true && timer >= portWait)
            portLag = false;
    }



    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Pickup")
        {
            Destroy(other.gameObject);
            objCount++;
            Debug.Log(objCount);
        }

        // This uses exact equality, so collecting more than objGoal also keeps the finish closed.
        if (other.tag == "Finish" && objCount == objGoal)
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
       
       if(other.tag == "Hazard")
        {
            // The object is disabled before Death runs, so its Update timer stops as well.
            this.gameObject.SetActive(false);
            Debug.Log("Working");
            Death();
        }

       if(other.tag == "Port1" && portLag == false)
        {
            portLag = true;
            this.transform.position = portal2.transform.position;
            timer = 0;
        }

       if(other.tag == "Port2" && portLag == false)
        {
            portLag = true;
            this.transform.position = portal1.transform.position;
            timer = 0;
        }
    }

    void Death()
    {
        deathText.text = "Oops, you died. Don't touch the red!";
        deathScreen.SetActive(true);
    }
}
