/*
 * Gives each superpower button a click that sets PowerData.supepower, and keeps only the selected
 * button's tick shown. A click shows this button's tick. In LateUpdate, each button hides its own
 * tick once the stored power no longer matches its name.
 */
using UnityEngine;
using AssemblyCSharp;

public class SetPower : MonoBehaviour {

    public GameObject tick;

	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0))
		{
            tick.SetActive(true);

            if (name.Contains("Enlarge"))
            {
                PowerData.supepower = Superpower.ENLARGE;
            }
            else if (name.Contains("Belittle"))
            {
                PowerData.supepower = Superpower.BELITTLE;
            }
            else if (name.Contains("Freeze"))
            {
                PowerData.supepower = Superpower.FREEZE;
            }
            else
            {
                // Any name without Enlarge, Belittle or Freeze selects SLOWDOWN.
                PowerData.supepower = Superpower.SLOWDOWN;
            }

            Debug.Log(PowerData.supepower);

		}
	}

    /// <summary>
    /// Names must match exactly here, so ticks are hidden only on objects named Enlarge, Belittle,
    /// Freeze or SlowDown.
    /// </summary>
    void LateUpdate()
    {
        if (name.Equals("Enlarge") && PowerData.supepower != Superpower.ENLARGE)
        {
            tick.SetActive(false);
        }
        else if (name.Equals("Belittle") && PowerData.supepower != Superpower.BELITTLE)
        {
            tick.SetActive(false);
        }
        else if (name.Equals("Freeze") && PowerData.supepower != Superpower.FREEZE)
        {
            tick.SetActive(false);
        }
        else if (name.Equals("SlowDown") && PowerData.supepower != Superpower.SLOWDOWN)
        {
            tick.SetActive(false);
        }
    }
}
