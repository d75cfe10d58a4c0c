/*
 * FixedUpdate drives horizontal speed from the Horizontal axis and keeps vertical speed. Any
 * trigger contact flings the other body left and counts as a win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class SaveFish : MonoBehaviour
{
    public float movementSpeed;
    private Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb=GetComponent<Rigidbody2D>();
        Score.win=false;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);

        }
    }    

     void FixedUpdate(){

        rb.velocity = new Vector2(Input.GetAxisRaw("Horizontal")*movementSpeed, rb.velocity.y);
    }
    void OnTriggerEnter2D(Collider2D collision){

            // There is no tag check, so any trigger counts, and the other object needs a
            // Rigidbody2D for this line to work.
            collision.gameObject.GetComponent<Rigidbody2D>().velocity=new Vector2(-30,1);
            Score.win=true;
            
    }
}
