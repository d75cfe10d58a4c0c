/*
 * The level starts as a win and turns into a loss on any key press: the key shows angrydog and
 * test, hides Neutral and clears Score.win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DontPetDog : MonoBehaviour
{
    Rigidbody2D rb;

    public GameObject angrydog;
    public GameObject Neutral;
    public GameObject test;
    public bool win=true;
    // Start is called before the first frame update
    void Start()
    {
        rb=GetComponent<Rigidbody2D>();
        Score.win=true;
    }

    // Update is called once per frame
    void Update()
    {
       if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);
            // Returning here skips the any-key check, so pressing Escape does not count as a loss.
            return;
        }

        if(Input.anyKeyDown){
            
            angrydog.SetActive(true);
            Neutral.SetActive(false);
            Score.win=false;
            test.SetActive(true);
            
           
        }


    }
    
}
