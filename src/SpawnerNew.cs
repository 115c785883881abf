/*
 * Spawns crystals, missiles, fuel, extras and gems, each at its own spawn transform's position and
 * rotation. Basla starts a coroutine that, every second, draws one of nine outcomes and calls the
 * matching spawn method. ScoreGeneral also calls bornF2, bornC4 and bornC2 directly when fuel runs
 * low.
 */
using UnityEngine;
using System.Collections;

public class SpawnerNew : MonoBehaviour {

	public GameObject cry1;
	public GameObject cry2;
	public GameObject cry3;
	public GameObject cry4;
	public GameObject cry5;

	public GameObject mis1;
	public GameObject mis2;
	public GameObject mis3;

	public GameObject fuel1;
	public GameObject fuel2;
	public GameObject fuel3;

	public GameObject ext1;
	public GameObject ext2;
	public GameObject ext3;

	public GameObject gem1;

	public Transform c1;
	public Transform c2;
	public Transform c3;
	public Transform c4;
	public Transform c5;
	public Transform m1;
	public Transform m2;
	public Transform m3;
	public Transform f1;
	public Transform f2;
	public Transform f3;
	public Transform e1;
	public Transform e2;
	public Transform e3;
	public Transform g1;

	public void Basla () {
		StartCoroutine(coroutineA());
		// Game time runs at 1.5x, and WaitForSeconds uses scaled time, so each one-second wait in
		// coroutineA lasts about two thirds of a real second.
		Time.timeScale = 1.5f;
	}

	public IEnumerator coroutineA(){
		
		for (int i = 0; i<100000; i++){
			i++;
			if (i == 99999) {
				i = 0;
			}
			// The int overload leaves out 10, so ran is 1 to 9 and every value has a case; each
			// case continues, so the print below is not reached.
			int ran = Random.Range(1, 10);

			switch (ran) {
				case 1:
					yield return new WaitForSeconds(1);
					bornC1();
				continue;
				case 2:
					yield return new WaitForSeconds(1);
					bornC2();
				continue;
				// Case 3 only waits, giving a second with no spawn.
				case 3:
					yield return new WaitForSeconds(1);
				continue;
				case 4:                              
					yield return new WaitForSeconds(1);
					bornC4();
				continue;
				case 5:
					yield return new WaitForSeconds(1);
					bornC5();
				continue;
				case 6:
					yield return new WaitForSeconds(1);
					bornM2();
				continue;
				case 7:
					yield return new WaitForSeconds(1);
					bornF2();
				continue;
				case 8:
					yield return new WaitForSeconds(1);
					bornE2();
				continue;
				case 9:
					yield return new WaitForSeconds(1);
					bornG1();
				continue;
			}
			print("default");
		}
	}

	public void bornC1(){
		Instantiate(cry1, c1.position, c1.rotation);
	}
	public void bornC2(){
		Instantiate(cry2, c2.position, c2.rotation);
	}
	public void bornC3(){
		Instantiate(cry3, c3.position, c3.rotation);
	}

	public void bornC4(){
		Instantiate(cry4, c4.position, c4.rotation);
	}
	public void bornC5(){
		Instantiate(cry5, c5.position, c5.rotation);
	}
	
	public void bornM1(){
		Instantiate(mis1, m1.position, m1.rotation);
	}
	public void bornM2(){
		// Spawns the first and fifth crystals along with the missile, so case 6 places three
		// objects.
		Instantiate(mis2, m2.position, m2.rotation);
		bornC1();
		bornC5();
	}
	public void bornM3(){
		Instantiate(mis3, m3.position, m3.rotation);
	}

	public void bornF2(){
		Instantiate(fuel2, f2.position, f2.rotation);
	}

	public void bornE2(){
		Instantiate(ext2, e2.position, e2.rotation);
	}

	public void bornG1(){
		Instantiate(gem1, g1.position, g1.rotation);
	}
}
