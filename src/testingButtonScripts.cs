using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class testingButtonScripts : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {
	
	/// <summary>
	/// Static, so all instances share one flag, true from pointer down until up.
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
