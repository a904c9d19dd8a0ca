/*
 * Pause menu controller: Escape toggles the esc panel and the cursor, the restart and quit buttons
 * are wired at start, and K hides the tutorial.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu : MonoBehaviour
{
    public GameObject esc;
    public GameObject restart;
    public GameObject quit;
    public GameObject player;
    public GameObject score;
    public GameObject tutorial;

    int menuState;

    void Start()
    {
        // Registered once in Start, so each button click runs its handler once.
        restart.GetComponent<Button>().onClick.AddListener(restartGame);
        quit.GetComponent<Button>().onClick.AddListener(quitGame);
    }

    void quitGame() {
        Application.Quit();
    }

    void restartGame() {
        // Moves the player back to a fixed start point, resets the score text to "0" so it stays a
        // parseable integer, and shows the tutorial again.
        player.transform.position = new Vector3(2, 0.8f, -1);
        score.GetComponent<Text>().text = "0";
        tutorial.SetActive (true);
    }

    void Update()
    {
        // Escape toggles the pause menu; menuState tracks its state, 0 meaning closed and 1 meaning
        // open, and the cursor is shown only while it is open.
        if(Input.GetKeyDown(KeyCode.Escape)){
           if(menuState == 0){
                esc.SetActive(true);
                menuState = 1;
                Cursor.visible = true;
           }
           else if(menuState == 1){
                esc.SetActive(false);
                menuState = 0;
                Cursor.visible = false;
           }
        }
        // K only hides the tutorial; restartGame is what shows it again.
        if (Input.GetKeyDown ("k")) {
            tutorial.SetActive (false);
        }
      
    }


}
