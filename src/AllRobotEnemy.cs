using UnityEngine;

public class AllRobotEnemy : MonoBehaviour 
{
	public GameObject[] Robots;
	public GamePlay gameplay;
	public int tempNo;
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
	gameplay.coins += 20;
   	Debug.Log ("Enemy is being Deactivated");
		Debug.Log ("Coins are " + gameplay.coins);
	Robots [number].SetActive (false);
	// Respawns after 10 seconds. tempNo keeps only the latest index, so ActiveEnemy revives the
	// enemy deactivated last.
	Invoke("ActiveEnemy",10);
 
  }
     void ActiveEnemy()
	 {
   	Robots[tempNo].SetActive(true);
     }
 
}
