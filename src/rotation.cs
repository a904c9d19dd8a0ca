/*
 * A spinning, tinted coin: any collision teleports the player to a fixed point and adds one to the
 * integer held in the score Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class rotation : MonoBehaviour
{
    public int speed = 20;
    public Color coincolor;
    public GameObject player;
    public GameObject score;
    public Vector3 dest;
    int localscore;
    void Start()
    {
        
    }
    void OnCollisionEnter(Collision collision)
    { 
        player.transform.position = new Vector3(-76, 0, -36);
        // Parses the current text, so a non-numeric score throws and nothing is added.
        localscore = int.Parse(score.GetComponent<Text>().text);
        localscore = localscore + 1;
        score.GetComponent<Text>().text = localscore.ToString();
    }
    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * speed);
        GetComponent<Renderer>().material.color = coincolor;
    }
}
