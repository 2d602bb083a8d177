/*
 * Sets this object's circle collider radius to headRadius once at start.
 */
using UnityEngine;

public class HeadRadiusSetter : MonoBehaviour
{

	void Start ()
	{
		gameObject.GetComponent<CircleCollider2D>().radius = PlayerMovementData.headRadius;
	}
	
}
