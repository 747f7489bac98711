using UnityEngine;

public class FadeUpAlpha : MonoBehaviour
{
	private float alpha = 0.0f;
	// Use this for initialization
	void Start ()
	{
		renderer.material.color = Color.white;
	}
	
	// Update is called once per frame
	void Update ()
	{
		alpha += Time.deltaTime * 4.0f;
		
		if( alpha > 1.0f ) {alpha = 1.0f; }
		
		renderer.material.color = new Color( 1, 1, 1, alpha );
	}
}
