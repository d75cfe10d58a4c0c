using UnityEngine;

/// <summary>
/// Parachute minigame. The player wins by calling opened before the faller drops below y = -4.
/// </summary>
public class OpenChute : MonoBehaviour
{
    private SpriteRenderer sr;
    private Rigidbody2D rb;
    public Sprite initial;
    public Sprite splat;
    public Sprite para;
    // Start is called before the first frame update
    void Start()
    {
        rb=GetComponent<Rigidbody2D>();
        sr=GetComponent<SpriteRenderer>();
        sr.sprite=initial;
        rb.gravityScale=1;
         System.Random r=new System.Random();
        // Next(-4,5) gives a whole-number start x from -4 to 4.
        rb.position=new Vector2(r.Next(-4,5), rb.position.y);
        Score.win=false;
    }

    // Update is called once per frame
    void Update()
    {
       // Only a faller still falling under gravity splats below -4; an open chute zeroes it.
       if(this.transform.position.y<-4 && rb.gravityScale!=0){
            sr.sprite=splat;
            rb.gravityScale=0;
            Score.win=false;
        }
    }
    /// <summary>
    /// Opening below -4 is too late and does nothing, so a splat stays a loss.
    /// </summary>
    public void opened(){
        
            if(this.transform.position.y<-4) return;
            sr.sprite=para;
            rb.gravityScale=0;
            rb.velocity=new Vector2(0, -1);
           Score.win=true;
        
    }
}
