using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Static score and win carry across scene loads. Each minigame sets win in its own Start.
/// </summary>
public class Score : MonoBehaviour
{
    
    public static int score;
    public static bool win;

    public Text scoreDisplay;
    // Start is called before the first frame update
    void Start()
    {
        scoreDisplay = GetComponent<Text>();
        print(score);
    }

    // Update is called once per frame
    void Update()
    {
        // The text is redrawn every frame, so changes to score show up at once.
        scoreDisplay.text = "Score: " + score.ToString();
         if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);

        }
    }
}
