/*
 * The body moves right at a random speed whose range grows with the score. The first Space press
 * reverses it and narrows its x scale by 3.33, but only while its local x is below 0. After that,
 * shot keeps later presses from doing anything.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Sniper : MonoBehaviour
{
    private float rightSpeed;
    private Rigidbody2D rb;
    private bool shot;
    private int max;

    // Start is called before the first frame update
    void Start()
    {   //setting random speed
        rb=GetComponent<Rigidbody2D>();
        shot=false;
        // max is the score clamped to 5..20.
        if(Score.score<5){
            max=5;
        }
        else if(Score.score>20){
            max=20;
        
        }
        else{
            max=Score.score;
        
        }
       System.Random r=new System.Random();
        // The upper bound is exclusive: max 12 gives speeds 5 to 11, and max 5 gives exactly 5.
        rightSpeed=r.Next(5, max);
    }

    // Update is called once per frame
    void Update()
    {
        rb.velocity=new Vector2(rightSpeed, rb.velocity.y);
        if(Input.GetKey(KeyCode.Space) && !shot){
            if(rb.transform.localPosition.x<0){
                rightSpeed=-rightSpeed;
                transform.localScale-=new Vector3(3.33f, 0,0);
            }
            shot=true;
        }

        if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);

        }

    }
}
