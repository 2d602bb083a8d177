/*
 * Shows a skill's upgrade cost. It drops the last five characters of the object's name and appends
 * "Bar" to form a PlayerPrefs key. It then displays 150 plus 50 per stored level, re-read every
 * frame; level 3 shows 300.
 */
using UnityEngine;

public class SkillCoinsLabelSetter : MonoBehaviour {

	private string barTag;
	private int skillPower;

	void Start () {
		barTag = name;
		barTag = barTag.Remove(barTag.Length-5);
		barTag += "Bar";
		skillPower = PlayerPrefs.GetInt (barTag, 0);
		GameObject.Find (name).GetComponent<UILabel>().text = skillPower*50+150+string.Empty;
	}
	
	void Update () {
		skillPower = PlayerPrefs.GetInt (barTag, 0);
		GameObject.Find (name).GetComponent<UILabel>().text = skillPower*50+150+string.Empty;
	}
}
