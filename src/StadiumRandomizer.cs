/*
 * At scene start, picks a random stadium sprite when both scores are zero and keeps it in a static
 * field, so later loads of the scene with a score under way reuse the same background.
 */
using UnityEngine;
using System;

public class StadiumRandomizer : MonoBehaviour {

	public Sprite[] backgrounds;
	private static Sprite stadium;
	// Use this for initialization
	void Start () {

		if (Score.playerScore == 0 && Score.opponentScore == 0) {

			System.Random rand = new System.Random ();
			// The upper bound of Next is exclusive, so id is 0, 1, 2 or 3, and each value indexes
			// backgrounds directly.
			int id = rand.Next (0, 4);

			Sprite elem;
				
			switch (id) {
			case 0:
				elem = backgrounds [id];
					GetComponent<SpriteRenderer> ().sprite = elem;
					stadium = elem;
					break;
			case 1:
				elem = backgrounds [id];
					GetComponent<SpriteRenderer> ().sprite = elem;
					stadium = elem;
					break;
			case 2:
				elem = backgrounds [id];
					GetComponent<SpriteRenderer> ().sprite = elem;
					stadium = elem;
					break;
			case 3:
				elem = backgrounds [id];
					GetComponent<SpriteRenderer> ().sprite = elem;
					stadium = elem;
					break;
			case 4:
				elem = backgrounds [id];
					GetComponent<SpriteRenderer> ().sprite = elem;
					stadium = elem;
					break;
				default:
					elem = backgrounds [0];
					GetComponent<SpriteRenderer> ().sprite = elem;
					stadium = elem;
				break;
			}
		} else {
			// Any nonzero score reuses the stored sprite; if no zero-zero start has stored one
			// yet, stadium is still null and the renderer gets no sprite.
			GetComponent<SpriteRenderer> ().sprite = stadium;	
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
