/*
 * Each start before rating adds any player win to the stored count; reaching three shows the
 * dialog and resets it to zero.
 */
using UnityEngine;

public class RateDialogController : MonoBehaviour {

	public GameObject dialog;
	
	private int gamesWin;
	void Start () {
		if(PlayerPrefs.GetInt("rated",0)==0)
		{
			gamesWin=PlayerPrefs.GetInt("gameswin",0);
			if(Score.playerScore>Score.opponentScore)
			{
				gamesWin++;
			}
			if(gamesWin>2)
			{
				dialog.SetActive(true);
				gamesWin=0;
			}


			PlayerPrefs.SetInt("gameswin",gamesWin);
		}
	}
}
