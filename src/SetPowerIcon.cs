/*
 * Shows the selected superpower's icon on this GUITexture: grey while the player cannot cast, and
 * in colour while PlayerMovementData.canCast is true. The icon starts grey in Awake. Update swaps
 * textures only when canCast and isGrey disagree, so textures are loaded on state changes rather
 * than every frame.
 */
using UnityEngine;

using AssemblyCSharp;

public class SetPowerIcon : MonoBehaviour
{
    /// <summary>
    /// Records which texture set is showing, so Update does not reload the same texture.
    /// </summary>
    private bool isGrey;
    
    void Awake()
    {
        SetGreyIcon();
    }

    private void SetGreyIcon()
    {
        if (PowerData.supepower == Superpower.BELITTLE)
        {
            guiTexture.texture = Resources.Load("ikona_min_grey") as Texture2D;
        }
        else if (PowerData.supepower == Superpower.ENLARGE)
        {
            guiTexture.texture = Resources.Load("ikona_pow_grey") as Texture2D;
        }
        else if (PowerData.supepower == Superpower.FREEZE)
        {
            guiTexture.texture = Resources.Load("ikona_freeze_grey") as Texture2D;
        }
        else if (PowerData.supepower == Superpower.SLOWDOWN)
        {
            guiTexture.texture = Resources.Load("ikona_snail_grey") as Texture2D;
        }

        // Set even when no power matches, so the flag follows the last request rather than the
        // texture actually shown.
        isGrey = true;
    }

    private void SetColorIcon()
    {
        if (PowerData.supepower == Superpower.BELITTLE)
        {
            guiTexture.texture = Resources.Load("ikona_min") as Texture2D;
        }
        else if (PowerData.supepower == Superpower.ENLARGE)
        {
            guiTexture.texture = Resources.Load("ikona_pow") as Texture2D;
        }
        else if (PowerData.supepower == Superpower.FREEZE)
        {
            guiTexture.texture = Resources.Load("ikona_freeze") as Texture2D;
        }
        else if (PowerData.supepower == Superpower.SLOWDOWN)
        {
            guiTexture.texture = Resources.Load("ikona_snail") as Texture2D;
        }

        isGrey = false;
    }

    void Update()
    {
        if (PlayerMovementData.canCast && isGrey)
        {
            SetColorIcon();
        }
        else if (!PlayerMovementData.canCast && !isGrey)
        {
            SetGreyIcon();
        }
    }
}
