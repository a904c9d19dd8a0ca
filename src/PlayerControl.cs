/*
 * Each frame prints the score object's Text and parses it as an integer.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour
{

    public GameObject score;
 
    void Start()
    {
        
    }
    void Update()
    {
        print(score.GetComponent<Text>().text);
        int localscore = int.Parse(score.GetComponent<Text>().text);
    }
 
}
