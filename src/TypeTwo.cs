/*
 * A key-sequence level where T, W, O shows t, w and o in turn. Only the final O sets a win, and
 * out-of-order keys are ignored rather than resetting.
 */
using UnityEngine;

public class TypeTwo : MonoBehaviour
{

    public GameObject t;
    public GameObject w;
    public GameObject o;
    private int state;
    // Start is called before the first frame update
    void Start()
    {
        state=0;
        t.SetActive(false);
        w.SetActive(false);
        o.SetActive(false);
        Score.win=false;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.T) && state==0){
            t.SetActive(true);
            state=1;
        }
        else if(Input.GetKeyDown(KeyCode.W) && state==1){
            w.SetActive(true);
            state=2;
        }
         else if(Input.GetKeyDown(KeyCode.O) && state==2){
            o.SetActive(true);
           Score.win=true;
        }

    }

}
