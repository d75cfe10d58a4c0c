/*
 * Main menu logic. Play loads a random scene from 2 to 6 and resets the score, and menus and
 * Escape both return to scene 0 with the score reset. LevelSelect, info and cred each toggle one
 * panel using their own bool, which starts false, so the first call shows the panel and the second
 * hides it. Quit calls Application.Quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
    public GameObject infoObj;
    public GameObject select;
    private bool information;
    private bool levels;

    private const int FIRSTSCENE=2;
    /// <summary>
    /// Play adds 1 to this because Random.Next excludes its upper bound, which gives 2 to 6
    /// inclusive.
    /// </summary>
    private const int LASTSCENE=6;
    private int thisSceneNum;
    public GameObject credit;
    private bool credits;
    
    // Start is called before the first frame update
    void Start()
    {  
        
    }

    // Update is called once per frame
    void Update()
    {
        
       if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);
             Score.score=0;
        }
    }

    public void Play(){
        System.Random r=new System.Random();
        int num=thisSceneNum;
        // thisSceneNum is not assigned in this class and stays 0, so the first draw, which is
        // always 2 to 6, ends the loop.
        while(num==thisSceneNum){
            num=r.Next(FIRSTSCENE, LASTSCENE+1);
            
        }
        SceneManager.LoadScene(num);
        Score.score=0;
    }
    public void menus(){
        SceneManager.LoadScene(0);
        Score.score=0;
    }
    public void LevelSelect(){
        if(levels==true){
            levels=false;
            select.SetActive(false);
        }
        else{
            levels=true;
            select.SetActive(true);
        }
    }

    public void info(){
        if(information==true){
            information=false;
        
            infoObj.SetActive(false);
        }
        else{
            information=true;
            infoObj.SetActive(true);
        }
    }
    public void cred(){
        if(credits==true){
            credits=false;
        
            credit.SetActive(false);
        }
        else{
            credits=true;
            credit.SetActive(true);
        }
    }
    public void Quit(){
        Application.Quit();
    }
     
}
