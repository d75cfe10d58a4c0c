/*
 * A key-sequence level. T then O shows t and w and wins, but a further O shows o and turns the win
 * back into a loss. Wrong keys are ignored and do not reset the state.
 */
using UnityEngine;

public class TypeTo : MonoBehaviour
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
            Score.win=true;
        }
         else if(Input.GetKeyDown(KeyCode.O) && state==2){
            o.SetActive(true);
           Score.win=false;
        }

    }
}
