using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Escape returns to the menu and clears the run score.
/// </summary>
public class ResetMenu : MonoBehaviour  
{
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape)){
            SceneManager.LoadScene(0);
             Score.score=0;
            
        }
    }
}
