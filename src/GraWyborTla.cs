/*
 * Sets the background sprite from Tla by the saved character number, where 1 picks the first
 * entry; zero or out-of-range values keep the existing sprite.
 */
using UnityEngine;

public class GraWyborTla : MonoBehaviour
{
    public int aktGra = 1;
    public Sprite[] Tla;
    private SpriteRenderer spriteRenderer;

    // Use this for initialization
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();

        aktGra = PlayerPrefs.GetInt("Postac");

        if (Tla.Length > 0 && aktGra > 0 && aktGra - 1 < Tla.Length) {
            spriteRenderer.sprite = Tla[aktGra - 1];
        }
    }
}
