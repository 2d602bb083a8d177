// Stand-in for the iTween plug-in (not iTween's code): ScaleTo with a linear ease and a ping-pong
// loop, the only tween the scripts ask for. The tween is a component on its target, driven by frames.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	public enum LoopType { pingPong }

	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Scales towards "scale" over "time" seconds of game time and back, again and again.</summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.from = target.transform.localScale;
		tween.to = (Vector3)args["scale"];
		tween.time = (float)args["time"];
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float phase = elapsed / time % 2f;
		transform.localScale = Vector3.Lerp(from, to, phase > 1f ? 2f - phase : phase);
	}
}
