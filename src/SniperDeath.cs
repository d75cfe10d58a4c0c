/*
 * Only a collider tagged Target counts: it destroys that collider's root object, shows deadbody
 * and sets a win. Every contact's tag is logged.
 */
using UnityEngine;

public class SniperDeath : MonoBehaviour
{
    Rigidbody2D rb;
    public GameObject deadbody;
    private void Awake()
    {
        rb=GetComponent<Rigidbody2D>();
        deadbody.SetActive(false);
        Score.win=false;
    }

   
    private void OnTriggerEnter2D(Collider2D collider){

        if(collider.tag=="Target"){
            // Destroying the root removes the whole hierarchy, not only the part that was hit.
            Destroy(collider.transform.root.gameObject);
            deadbody.SetActive(true);
            Score.win=true;
        }
        Debug.Log(collider.tag);
    }
}
