using UnityEngine;

public class GUIFXFadeOut : MonoBehaviour
{
	public float FadeSpeed = 1.0f;
	
	private float FadeLevel;
	
	// Use this for initialization
	void Start () {
	
		FadeLevel = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		FadeLevel -= Time.deltaTime * FadeSpeed;
		
		Color col = GetComponent<GUITexture>().color;
		col.a = FadeLevel;
		GetComponent<GUITexture>().color = col;
		
		if( FadeLevel < 0.0f )
		{
			Destroy (gameObject);
		}
	}
	
	void DoColissionDetection()
	{
	}
}
