using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Jump-the-pit minigame. The runner moves right at a constant speed and wins once it passes x = 2.
/// </summary>
public class JumpPit : MonoBehaviour
{
    private float rightSpeed, upSpeed;
    private Rigidbody2D rb;
    private bool jumped;
    // Start is called before the first frame update
    void Start()
    {   //setting random speed
        System.Random r=new System.Random();
        // Next's upper bound is exclusive, so the speed is a whole number from 5 to 12.
        rightSpeed=r.Next(5, 13);
        rb = GetComponent<Rigidbody2D>();
        upSpeed=20;
        jumped = false;
        Score.win=false;
    }

    // Update is called once per frame
    void Update()
    {
        rb.velocity = new Vector2(rightSpeed, rb.velocity.y);// moving right constantly
        // Only one jump is allowed, and only while x < -1.8, so a jump taken past that point is
        // ignored.
        if(Input.GetButton("Jump") && !jumped && (this.transform.position.x < -1.8)){//detecting space bar
            rb.velocity=new Vector2(rb.velocity.x, upSpeed);
            jumped = true;
        }

        if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);
             
        }
       // Reaching x > 2 sets win, and nothing in this script sets it back to false.
       if(this.transform.position.x>2){
            Score.win=true;
        }
    }
}
