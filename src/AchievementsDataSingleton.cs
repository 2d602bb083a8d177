/*
 * Keeps the first instance alive across scene loads and destroys every later duplicate object.
 */
using UnityEngine;

public class AchievementsDataSingleton : MonoBehaviour {
	private static AchievementsDataSingleton instance;
	
	private void Awake()
	{	
		if(!instance)
		{	
			instance = this; 
			DontDestroyOnLoad(gameObject); 
			
		}else
		{
			Destroy(gameObject);
		}
	}
}
