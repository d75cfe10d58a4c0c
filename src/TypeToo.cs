/*
 * A key-sequence level where T, O, O shows t, w and o in turn. Only the third step sets a win, and
 * wrong keys are ignored.
 */
using UnityEngine;

public class TypeToo : MonoBehaviour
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
        else if(Input.GetKeyDown(KeyCode.O) && state==1){
            w.SetActive(true);
            state=2;
        }
         else if(Input.GetKeyDown(KeyCode.O) && state==2){
            o.SetActive(true);
           Score.win=true;
        }

    }
}
