/*
 * Handles this object's collisions. Hitting a tagged pickup or target calls the attached
 * afterExp's Destroy, shows a popup from Points and adds points through ScoreGeneral. Hitting a
 * Block or ship destroys this object and costs 10 points.
 */
using UnityEngine;

public class Temas : MonoBehaviour {

	private ScoreGeneral sG;
	private afterExp aE;
	private Points pO;

	// Use this for initialization
	void Start () {
		aE = GetComponent<afterExp>();
		sG = FindObjectOfType<ScoreGeneral>();
		pO = FindObjectOfType<Points>();
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "ExtraPoint") {
			aE.Destroy();
			pO.pointShow100();
			sG.Points100();
		}
		if (col.gameObject.tag == "ExtraFuel") {
			aE.Destroy();
			pO.extraFuelShow();
			sG.ExtraFuel();
		}
		if (col.gameObject.tag == "Ast" || col.gameObject.tag == "Missile" || col.gameObject.tag == "gem") {
			aE.Destroy();
			pO.pointShow25();
			sG.Points25();
		}
		if (col.gameObject.tag == "Planet") {
			aE.Destroy();
			pO.pointShow25();
			sG.Points25();
		}
		if (col.gameObject.tag == "Block" || col.gameObject.tag == "ship") {
			Destroy(gameObject);
			sG.PointsNegative();
		}
	}

}
