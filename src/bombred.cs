/*
 * A timed color-choice minigame. Start launches four coroutines at once, so their delays all count
 * from Start: at 2, 2.8, 3.2 and 3.6 seconds each shows one of b1 to b4 and hides the rest, and b4
 * is left showing. The first one also reveals the button panel. Each color method shows its own
 * result object and hides w1 and the panel. Only red sets Score.win to true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bombred : MonoBehaviour
{
    public GameObject b1;
    public GameObject b2;
    public GameObject b3;
    public GameObject b4;
    public GameObject w1;
    public GameObject wr;
    public GameObject wy;
    public GameObject wg;
    public GameObject wb;
    public GameObject buttons;
    // Start is called before the first frame update
    void Start()
    { 
        StartCoroutine(t1());
        StartCoroutine(t2());
        StartCoroutine(t3());
        StartCoroutine(t4());
        // Clearing win after starting the coroutines is still in time, because each coroutine
        // waits at least 2 seconds before acting.
        Score.win=false;
    }

   public void red(){
        wr.SetActive(true);
        w1.SetActive(false);
        buttons.SetActive(false);
        // This is the only color method that sets a win; the other three leave Score.win false.
        Score.win=true;
   }
   public void yellow(){
        wy.SetActive(true);
        w1.SetActive(false);
        buttons.SetActive(false);
   }
   public void blue(){
        wb.SetActive(true);
        w1.SetActive(false);
        buttons.SetActive(false);
   }
   public void green(){
        wg.SetActive(true);
        w1.SetActive(false);
        buttons.SetActive(false);
   }
   IEnumerator t1(){
        yield return new WaitForSeconds(2f);
        // The panel appears together with b1, so no color can be picked through it during the
        // first 2 seconds.
        buttons.SetActive(true);
        b1.SetActive(true);
        b2.SetActive(false);
        b3.SetActive(false);
        b4.SetActive(false);
   }
   IEnumerator t2(){
        yield return new WaitForSeconds(2.8f);
       b1.SetActive(false);
        b2.SetActive(true);
        b3.SetActive(false);
        b4.SetActive(false);
   }
   IEnumerator t3(){
        yield return new WaitForSeconds(3.2f);
        b1.SetActive(false);
        b2.SetActive(false);
        b3.SetActive(true);
        b4.SetActive(false);
   }
   IEnumerator t4(){
        yield return new WaitForSeconds(3.6f);
        b1.SetActive(false);
        b2.SetActive(false);
        b3.SetActive(false);
        b4.SetActive(true);
   }
    
}
