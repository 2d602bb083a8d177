using UnityEngine;

/// <summary>
/// Buy button of one skill, tagged with the skill bar's tag (e.g. "SpeedBar"). A click with enough
/// coins pays the price that SkillCoinsLabelSetter shows and raises the saved level by one.
/// </summary>
public class BuySkill : MonoBehaviour {

	void Start () {
		CalculateAndSetSkillsForPlayer.setSkillValue(tag, PlayerPrefs.GetInt(tag, 0));
	}

	void OnMouseDown () {
		if (Input.GetMouseButtonDown (0))
		{
			int level = PlayerPrefs.GetInt(tag, 0);
			int price = level*50+150;
			if(CoinsController.controller.getCoins()>=price){
				CoinsController.controller.AddCoins(-price);
				PlayerPrefs.SetInt(tag, level+1);
				CalculateAndSetSkillsForPlayer.setSkillValue(tag, level+1);
			}
		}
	}
}
