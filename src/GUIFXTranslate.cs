using UnityEngine;

public class GUIFXTranslate : MonoBehaviour
{
	public Vector2 TranslateSpeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<GUITexture>().transform.Translate(Vector2.right * (TranslateSpeed.x * Time.deltaTime) );
		GetComponent<GUITexture>().transform.Translate(Vector2.up * (TranslateSpeed.y * Time.deltaTime) );
		
		
	}
}
