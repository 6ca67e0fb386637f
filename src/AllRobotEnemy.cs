using UnityEngine;
using System.Collections.Generic;

public class AllRobotEnemy : MonoBehaviour 
{
	public GameObject[] Robots;
	public GamePlay gameplay;
	public int tempNo;
	Queue<int> respawns = new Queue<int> ();
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
  public void DeActiveEnemy(int number)
  {
	tempNo = number;
	respawns.Enqueue (number);
	gameplay.coins += 20;
   	Debug.Log ("Enemy is being Deactivated");
		Debug.Log ("Coins are " + gameplay.coins);
	Robots [number].SetActive (false);
	// Respawns after 10 seconds; ActiveEnemy revives the robots in the order they were deactivated.
	Invoke("ActiveEnemy",10);
 
  }
     void ActiveEnemy()
	 {
   	Robots[respawns.Dequeue ()].SetActive(true);
     }
 
}
