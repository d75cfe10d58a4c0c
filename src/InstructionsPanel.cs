/*
 * Start hides the three stop objects, and two seconds later waitInstructions hides directions and
 * shows the stop objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InstructionsPanel : MonoBehaviour
{
    public GameObject directions;
    public GameObject stop1;
    public GameObject stop2;
    public GameObject stop3;
    // Start is called before the first frame update
    void Start()
    {
        stop1.SetActive(false);
        stop2.SetActive(false);
        stop3.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // A new coroutine starts every frame, and each one applies the same switch two seconds
        // after its own start.
        StartCoroutine(waitInstructions());
        
    }

     IEnumerator waitInstructions()
    {
        yield return new WaitForSeconds(2f);
        directions.SetActive(false);
        stop1.SetActive(true);
        stop2.SetActive(true);
        stop3.SetActive(true);
        

    }
}
