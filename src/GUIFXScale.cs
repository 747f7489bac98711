using UnityEngine;

public class GUIFXScale : MonoBehaviour
{
	
	public Vector3 ScaleSpeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<GUITexture>().transform.localScale += (ScaleSpeed * Time.deltaTime);
	}
}
