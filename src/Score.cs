/*
 * Each frame copies another object's Text into its own, prefixed with "Level: ".
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public GameObject score;
    void Start()
    {
        
    }
    void Update()
    {
        GetComponent<Text>().text = "Level: " + score.GetComponent<Text>().text;
    }
}
