/*
 * Handles the player ship being hit and coming back. Hitting an Ast, ExtraPoint, ExtraFuel,
 * Missile or Planet spawns a wreck, hides the ship and turns its collider off. It then tells
 * PublicController: the first hit leads to BeforeGameOver, and any later hit to GameOver.
 * soyutlanMA shows the ship faded for three seconds before it can be hit again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
  
    public GameObject destroyedVersion;

    private PublicController pC;
    private int countDead;
    private BoxCollider bC;
    private SpriteRenderer sP;
    public GameObject motor;

    void Start()
    {
        pC = FindObjectOfType<PublicController>();


        sP = GetComponent<SpriteRenderer>();
        bC = GetComponent<BoxCollider>();
        countDead = 0;

        // The engine object stays hidden until PublicController.Play or soyutlanMA turns it on.
        motor.SetActive(false);
    }


    public void soyutlan()
    {
        bC.enabled = false;
        // Alpha 0 hides the sprite without turning the object off, so the coroutine can still run
        // on it.
        sP.color = new Color(1, 1, 1, 0f);
        motor.SetActive(false);
    }

    public void soyutlanMA()
    {
        StartCoroutine(reBorn());
        motor.SetActive(true);
    }



    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Ast" || col.gameObject.tag == "ExtraPoint" || col.gameObject.tag =="ExtraFuel" || col.gameObject.tag == "Missile" || col.gameObject.tag =="Planet")
        {

            Instantiate(destroyedVersion, transform.position, transform.rotation);

            soyutlan();
            countDead++;
            if (countDead < 2)
            {
                pC.BeforeGameOver();
            }
            else
            {
                pC.GameOver();
            }
        }
    }

    IEnumerator reBorn()
    {
        sP.color = new Color(1, 1, 1, .3f);
        // WaitForSeconds uses scaled time, so at the faster stages this window is shorter in real
        // time.
        yield return new WaitForSeconds(3);
        bC.enabled = true;
        sP.color = new Color(1, 1, 1, 1f);
    }



}
