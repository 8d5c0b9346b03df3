/*
 * Fades the cube's material alpha to zero when FadeOutBtn starts the FadeOut coroutine by name.
 */
using UnityEngine;
using System.Collections;

public class CubeFadeAction : MonoBehaviour {

private Renderer renderer;
public GameObject cube;
 
	void Start()
    {
        this.renderer = this.cube.GetComponent<Renderer>();
	}
	

	void Update()
	{
	}

    IEnumerator FadeOut()
    {
        // Eleven steps 0.3 s apart set alpha to 1.0, 0.9, … 0.0, with zero reached after 3.0
        // seconds.
        for (int i = 10; i >= 0; i--)
        {
            float alpha = i / (float)10;
            Color color = renderer.material.color;
            color.a = alpha;

            renderer.material.color = color;
            yield return new WaitForSeconds(0.3f);
        }
    }

    public void FadeOutBtn()
    {
        StartCoroutine("FadeOut");
    }
    
}
