/*
 * The first Space press shows crosshair and starts fire. fire shows flash for 0.1 seconds, then
 * hides flash and both crosshair objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SniperHelp : MonoBehaviour
{public GameObject crosshair;
    public GameObject flash;
    public GameObject Crosshair;
    private bool shot;

    // Update is called once per frame
    void Update()
    {
        
        if(Input.GetKey(KeyCode.Space) && !shot){
            crosshair.SetActive(true);
            StartCoroutine(fire());
             // Setting shot here keeps a held Space from restarting fire on every frame.
             shot=true;
        }
        
    }
    IEnumerator fire(){
     flash.SetActive(true);
     yield return new WaitForSeconds(.1f);
     crosshair.SetActive(false);
     Crosshair.SetActive(false);
     flash.SetActive(false);
 }
}
