using UnityEngine;
using UnityEngine.EventSystems;

public class moveright : MonoBehaviour, IPointerDownHandler,IPointerUpHandler {
	
	/// <summary>
	/// Static, so every moveright instance shares one held-down flag.
	/// </summary>
	public static bool pressing;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnPointerDown(PointerEventData eventData){
		pressing = true;
	}
	
	public void OnPointerUp(PointerEventData eventData){
		pressing = false;
	}
	
}
