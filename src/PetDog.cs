/*
 * Counts left-then-right input cycles until a goal based on the score is reached. lastD starts
 * true, so a left input must come first, and each completed right input adds one cycle. Each input
 * nudges the body 0.5 in that direction. Once the goal is reached, the dog shows happy and the
 * level is a win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PetDog : MonoBehaviour
{
    Rigidbody2D rb;
    bool lastA,lastD;
    int cycle;
    public GameObject happydog;
    public GameObject Neutral;
    private int goal;

    // Start is called before the first frame update
    void Start()
    {
        rb=GetComponent<Rigidbody2D>();
        lastA=false;
        lastD=true;
        cycle=0;
        Score.win=false;
        // The goal is the score clamped to 2..10: score 0 gives 2, 7 gives 7 and 15 gives 10.
        if(Score.score<2){
            goal=2;
        }
        else if(Score.score>10){
            goal=10;
        }
        else{
            goal=Score.score;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(lastD && Input.GetAxisRaw("Horizontal")<0){
            rb.velocity= new Vector2(-.5f, 0);
            lastD=false;
            lastA=true;
        }
        else if(lastA && Input.GetAxisRaw("Horizontal")>0){
             rb.velocity=new Vector2(.5f, 0);
             lastA=false;
             lastD=true;
             cycle++;
        }
        // This is checked every frame, so after the goal it overrides any new input velocity with
        // zero in the same frame.
        if(cycle>=goal){
            rb.velocity= new Vector2(0, 0);
            happydog.SetActive(true);
            Neutral.SetActive(false);
            Score.win=true;
        }
       if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);

        }
    }
}
