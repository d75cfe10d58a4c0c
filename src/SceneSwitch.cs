using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// After 4 seconds it advances on a win or loads scene 13 on a loss. It never picks the current
/// scene or the last two scenes chosen.
/// </summary>
public class SceneSwitch : MonoBehaviour
{
    private const int FIRSTSCENE=2;
    private const int LASTSCENE=12;
    private int thisSceneNum;
    public static int lastScene;
    public static int sceneBeforeLast;
    float timer;

    // Start is called before the first frame update
    void Start()
    {
        timer=0;
        thisSceneNum=SceneManager.GetActiveScene().buildIndex;
        
       
    }

    // Update is called once per frame
    void Update()
    {
        
        timer+=Time.deltaTime;
        if(timer>=4){
                if(Score.win){
                System.Random r=new System.Random();
                int num=thisSceneNum;
                // This gives FIRSTSCENE..LASTSCENE, 2..12. Three scenes are excluded, so at least 8
                // candidates remain.
                while(num==thisSceneNum || num==lastScene || num==sceneBeforeLast ){
                num=r.Next(FIRSTSCENE, LASTSCENE+1);
                }
                    Score.score++;
                    print(Score.score);
                    // This shifts the history of the last two scenes. The fields are static so
                    // they survive scene loads.
                    sceneBeforeLast=lastScene;
                    lastScene=num;
                SceneManager.LoadScene(num);
                }     
                else{
                  SceneManager.LoadScene(13);
                }
        }

    }
}
