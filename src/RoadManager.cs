/*
 * Builds the road by placing an easy first section, then, on each DrawAnotherSetionAt call, either
 * a checkpoint or a random section. The difficulty tier of those sections rises with the number
 * placed. GameManager feeds in distance through AddDist. Update flags a checkpoint when the
 * distance passes the current threshold, then zeroes the distance and raises the threshold by 50.
 */
using UnityEngine;

public class RoadManager : MonoBehaviour {
	
	public GameObject[] EasyRoadSections;
	public GameObject[] MediumRoadSections;
	public GameObject[] HardRoadSections;
	
	public GameObject CheckpointSection;
	
	public int SECTIONS_BEFORE_DIFFICULTY_SWITCH_M = 20;
	public int SECTIONS_BEFORE_DIFFICULTY_SWITCH_H = 40;
	
	// distance from last checkpoint that determines how long until next one
	public float AddCheckpointEvery = 850;
	/// <summary>
	/// Distance since the last checkpoint rather than for the whole run; GameManager also reads it
	/// for speed.
	/// </summary>
	public float DistanceCovered;
	bool bAddACheckpoint;

	int CurrentDifficulty;
	int SectionsAdded;
	float CurrentCheckpointDistance;

	// Use this for initialization
	void Start ()
	{
		SectionsAdded = 0;
		CurrentDifficulty = 0;
		
		DistanceCovered = 0;
		bAddACheckpoint = false;
		
		DrawAnInitialSetion();
		CurrentCheckpointDistance = AddCheckpointEvery;

	}
	
	void DrawAnInitialSetion()
	{
		Instantiate(EasyRoadSections[0],new Vector3(7,0,0),Quaternion.identity);
		
		// Resetting the count means the initial section does not count toward difficulty.
		SectionsAdded = 0;

	}
	
	public void DrawAnotherSetionAt( Vector3 pos )
	{
		if (bAddACheckpoint)
		{
			// A flagged checkpoint replaces a normal section and is not counted in SectionsAdded.
			Instantiate(CheckpointSection, pos , Quaternion.identity);
			bAddACheckpoint = false;
		}
		else
		{		
			// The integer range excludes its upper bound, so the tier is uniform over 0 to
			// CurrentDifficulty. After 20 sections it is easy or medium 50/50; after 40, each tier
			// has a one-in-three chance.
			int difficulty = Random.Range(0,CurrentDifficulty+1);
			
			switch (difficulty)
			{
				case 0:
			
					int segment = Random.Range(0,EasyRoadSections.Length);
					Instantiate(EasyRoadSections[segment], pos, Quaternion.identity );
					break;
				
				case 1:
			
					segment = Random.Range(0,MediumRoadSections.Length);
					Instantiate(MediumRoadSections[segment], pos , Quaternion.identity);
					break;
		
				case 2:
			
					segment = Random.Range(0,HardRoadSections.Length);
					Instantiate(HardRoadSections[segment], pos, Quaternion.identity);
					break;	
			}
		
			SectionsAdded++;

			// An exact match, so each switch fires once as the count passes through it.
			if (SectionsAdded == SECTIONS_BEFORE_DIFFICULTY_SWITCH_M)
			{
				CurrentDifficulty = 1;
			}
		
			if (SectionsAdded == SECTIONS_BEFORE_DIFFICULTY_SWITCH_H)
			{
				CurrentDifficulty = 2;
			}
		}
	}
	
	public void AddDist( float dwDistToAdd )
	{	
		DistanceCovered+=dwDistToAdd;	
	}
	
	// update the logic
	void Update ()
	{
		// Thresholds grow by 50, so the first checkpoint comes after 850 units, the next after 900
		// more, then 950.
		if (DistanceCovered>CurrentCheckpointDistance)
		{
			bAddACheckpoint=true;
			DistanceCovered = 0.0f;
			CurrentCheckpointDistance+=50;
		}
	}
}
