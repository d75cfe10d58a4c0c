/*
 * Button callbacks that each load one fixed scene by build index. The indices run from 2 to 21
 * except 13, and menu loads 0. None of them touches Score, so score and win carry over from the
 * scene that was open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Level_select : MonoBehaviour
{
   public void jumppit(){
      SceneManager.LoadScene(2);
   }

    public void Kickfish(){
      SceneManager.LoadScene(3);
   }

    public void PetDog(){
      SceneManager.LoadScene(4);
   }
    public void DontPet(){
      SceneManager.LoadScene(5);
   }
   public void sniper(){
      SceneManager.LoadScene(6);
   }
    public void Two(){
      SceneManager.LoadScene(7);
   }
   public void bombred(){
      SceneManager.LoadScene(8);
   }
   public void openchute(){
      SceneManager.LoadScene(9);
   }
   public void boxer(){
      SceneManager.LoadScene(10);
   }
   public void typetoo(){
      SceneManager.LoadScene(11);
   }
    public void typeto(){
      SceneManager.LoadScene(12);
   }
    
   /// <summary>
   /// Index 0 is also the scene that every Escape handler in the other scripts loads.
   /// </summary>
   public void menu(){
      SceneManager.LoadScene(0);
   }
   public void shootrobber(){
      SceneManager.LoadScene(14);
   }
    public void presstilda(){
      SceneManager.LoadScene(15);
   }
   public void avoidcrok(){
      SceneManager.LoadScene(16);
   }
   public void kniferoulette(){
      SceneManager.LoadScene(17);
   }
   public void stealpurse(){
      SceneManager.LoadScene(18);
   }
   public void winrace(){
      SceneManager.LoadScene(19);
   }
   public void landmoon(){
      SceneManager.LoadScene(20);
   }
   public void burnvillage(){
      SceneManager.LoadScene(21);
   }
}
