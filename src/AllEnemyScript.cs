/*
 * Records each enemy's starting pose. When an enemy is removed, it pays 20 coins to the shared
 * GamePlay and puts that enemy back at its start. Positions and Players share indices, so Start
 * must run before any removal.
 */
using UnityEngine;

public class AllEnemyScript : MonoBehaviour { 
   public GamePlay game;
	public GameObject[] Players;
	public Transform[] Positions;
	// Use this for initialization
	void Start () { 		Positions = new Transform[Players.Length];
		for(int i = 0; i< Players.Length; i++)
		{
			Positions[i] = new GameObject (Players[i].name + "Start").transform;
			Positions[i].position = Players[i].transform.position;
			Positions[i].rotation = Players[i].transform.rotation;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void RemoveObject(int number)
	{
	    Players[number].SetActive (false);
		game.coins +=20;
		// The enemy is reactivated at once, so a removal amounts to a reset to its recorded start
		// pose.
		ActivePlayer (number);

	}
	public void ActivePlayer(int number)
	{
		Players[number].SetActive (true);
		Players[number].transform.position = Positions[number].position;
		Players[number].transform.rotation = Positions[number].rotation;
	}



}
