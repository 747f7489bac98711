/*
 * Spawns HUD prefabs at (0.5, 0.5, 0) with no rotation: ready and game-over text, combo sparks, a
 * fade effect and the end-of-game review. GameManager calls StartReview when it enters the review
 * state. The ready and game-over instances are kept so their Destroy methods can remove them
 * later.
 */
using UnityEngine;

public class GuiManagerScript : MonoBehaviour
{
	
	public GameObject HUDReady;
	public GameObject HUDGameOver;
	public GameObject ComboText;
	public GameObject GameReview;	
	public GameObject GoFadeEffect;	
	
	/// <summary>
	/// Holds only the latest ready text; calling CreateReadyText twice loses the reference to the
	/// first one.
	/// </summary>
	private Object Ready;
	private Object GameOver;
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void CreateReadyText()
	{
		Ready = Instantiate( HUDReady , new Vector3(0.5f
													, 0.5f
													, 0.0f),Quaternion.identity);
	}
	
	public void CreateGameOverText()
	{
		GameOver = Instantiate( HUDGameOver , new Vector3(0.5f
													, 0.5f
													, 0.0f),Quaternion.identity);

	}
	
	public void DestroyReadyText()
	{
		Destroy(Ready);

	}
	
	public void DestroyGameOverText()
	{
		Destroy(GameOver);


	}
	
	public void CreateComboSpark( )
	{
	
		Instantiate( ComboText , new Vector3(0.5f
													, 0.5f
													, 0.0f),Quaternion.identity);
	}	
	
		public void CreateGoFadeEffect( )
	{
	
		Instantiate( GoFadeEffect , new Vector3(0.5f
													, 0.5f
													, 0.0f),Quaternion.identity);
	}	
	
	public void StartReview()
	{
		Instantiate(GameReview,new Vector3(0.5f,0.5f,0),Quaternion.identity);
	}
}
