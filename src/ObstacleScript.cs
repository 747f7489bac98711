/*
 * When the tyre enters its trigger, the obstacle removes itself, launches tumbling debris, spawns
 * sparks and scores a smash combo. A bubble on the tyre absorbs the hit and is used up; without
 * one, the game ends with a crash.
 */
using UnityEngine;

public class ObstacleScript : MonoBehaviour
{
	public int ScoreForSmashing = 100;
	
	public Object DeathEffect;
	public Object SparksParticle;	

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{	
	}
	
	void OnTriggerEnter( Collider other )
	{
		if (other.name == "Tyre")
		{
			GameObject tyre = other.gameObject;
		
			// Unity defers Destroy to the end of the frame, so the transform is still usable by
			// the lines below.
			Destroy(gameObject);
			
			GameObject dieEffect = Instantiate(DeathEffect, transform.position, GameObject.Find("NormalWheelGFX").transform.rotation) as GameObject;
			// The debris starts with the tyre's velocity plus 10 upward, so the DeathEffect prefab
			// must have a Rigidbody.
			dieEffect.rigidbody.velocity = tyre.rigidbody.velocity + new Vector3(0,10,0);
			dieEffect.rigidbody.AddRelativeTorque(500,100,100);
			
			Instantiate( SparksParticle , transform.position , Quaternion.identity );
			
			// Points are added even when this hit ends the game.
			GameObject.Find("ScoreManager").GetComponent<ScoreManagerScript>().AddScoreWithCombo(ScoreForSmashing, ComboScript.eComboTypes.Smash);
			
			if (tyre.GetComponent<UpdateTyre>().GetBubbleActive())
			{
				tyre.GetComponent<UpdateTyre>().SetBubbleActive(false);
			}
			else
			{
				GameObject.Find("GameManager").GetComponent<GameManager>().GameOver(GameManager.GameOverType.Crash );
			}	
		}
	}
}
