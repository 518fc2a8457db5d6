/*
 * Animates a logo by swapping its material texture: a blink frame shows for 0.2 s at random
 * intervals of 0.5 to 8 s, then open eyes or a yell face.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUIStartLogo : MonoBehaviour
{
    public virtual void Start()
    {
        KeepBlinking = true;
        StartCoroutine(Blink());
    }

    public virtual IEnumerator Blink()
    {
        while (KeepBlinking)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 8f));
            renderer.material.mainTexture = BlinkTexture;
            yield return new WaitForSeconds(0.2f);
            // Random.Range with ints excludes the maximum, so choice is 1 or 2, an even split
            // between eyes and yell.
            choice = UnityEngine.Random.Range(1, 3);
            if (choice == 1)
            {
                renderer.material.mainTexture = EyesTexture;
            }
            else
            {
                renderer.material.mainTexture = YellTexture;
            }
        }
    }

    public Texture2D EyesTexture;
    
    public Texture2D YellTexture;
    
    public Texture2D BlinkTexture;
    
    bool KeepBlinking;

    int choice;
}
