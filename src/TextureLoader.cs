/*
 * Picks the character sprite for the player or opponent at start from the resource name
 * CharactersData returns, falling back to defaultSprite for unknown names.
 */
using System;
using UnityEngine;

public class TextureLoader : MonoBehaviour
{
    public Sprite croatia0;
    public Sprite croatia1;
    public Sprite croatia2;
    public Sprite argentine;
    public Sprite usa;
    public Sprite defaultSprite;

    private SpriteRenderer spriteRenderer;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        string resourceName;
        // Tags containing Player use the player's choice; every other tag uses the opponent's.
        if (tag.Contains("Player"))
        {
            resourceName = AssemblyCSharp.CharactersData.getChoosenPlayerCharacterResourceName();
        }
        else
        {
            resourceName = AssemblyCSharp.CharactersData.getChoosenOpponentCharacterResourceName();
        }

        switch (resourceName)
        {
            case "playerCroatia0":
                spriteRenderer.sprite = croatia0;
                break;
            case "playerCroatia1":
                spriteRenderer.sprite = croatia1;
                break;
            case "playerCroatia2":
                spriteRenderer.sprite = croatia2;
                break;
            case "playerArgentine0":
                spriteRenderer.sprite = argentine;
                break;
            case "playerUsa0":
                spriteRenderer.sprite = usa;
                break;
            default:
                spriteRenderer.sprite = defaultSprite;
                break;
        }

        // The negative x scale mirrors the opponent sprite horizontally; the 0.38 size replaces
        // the existing scale.
        if (tag.Contains("Opponent"))
        {
            transform.localScale = new Vector3(-0.38f, 0.38f, 1);
        }
    }

    void Update()
    {

    }
}
