/*
 * Moves the player with an on-screen joystick. Update reads the axes and sets the rigidbody's
 * vertical velocity, and FixedUpdate passes the resulting speed to the Animator. Joystick and
 * touchpad references left unassigned are looked up by object name at start.
 */
using UnityEngine;

public class ThirdPersonController : MonoBehaviour
{
	public Animator player;
	public Collider collider;
	public Rigidbody rigid;
	public CNJoystick JoyStick;
	public CNTouchpad TouchPad;
	public float TurnSpeed;
	public float moveSpeed;
	public float VerticalMovement;
	public float HorizontalMovement;
	public float VerticalTouchPadMovement;
	public float HorizontalTouchPadMovement;
	public bool moveforward;

	// Use this for initialization
	void Start () {
		player = GetComponent <Animator>();
		collider = GetComponent <Collider>();
		rigid =  GetComponent <Rigidbody>();
		GetTouchPad ();
		GetJoyStick ();

	}
	void GetJoyStick()
	{
		if (JoyStick == null) {
			JoyStick = GameObject.Find ("CNJoystickMovement").GetComponent<CNJoystick> ();
		}
	}

	void GetTouchPad()
	{
		if ( TouchPad  == null) 
		{
			TouchPad = GameObject.Find ("Touchpad").GetComponent<CNTouchpad> ();
		}
	}

	void GetInput()
	{
		
		VerticalMovement = JoyStick.GetAxis("Vertical");
		HorizontalMovement = JoyStick.GetAxis("Horizontal");
		VerticalTouchPadMovement = TouchPad.GetAxis ("Horizontal");
		HorizontalTouchPadMovement = TouchPad.GetAxis ("Vertical");

		// Only the y component is set. If both axes are zero, no branch runs and the previous
		// velocity stays.
		if ( VerticalMovement == 0 && HorizontalMovement !=0)
			{
				rigid.velocity = new Vector3 (0, HorizontalMovement, 0);
			}

		if ( VerticalMovement != 0 && HorizontalMovement == 0)
			{
				rigid.velocity = new Vector3 (0, VerticalMovement, 0);
			}


			if ( VerticalMovement != 0 && HorizontalMovement != 0)
			{
			// This compares signed values, not magnitudes: a Vertical of -0.8 with a Horizontal of
			// 0.3 picks 0.3.
			if ( VerticalMovement > HorizontalMovement )
			{
				rigid.velocity = new Vector3 (0, VerticalMovement, 0); 
			}else
			{
				rigid.velocity = new Vector3 (0, HorizontalMovement, 0); 
			}
			}	
			
	}
	// Update is called once per frame
	void Update () {
		GetInput ();
	
	}

	void FixedUpdate()
	{
		AnimUpdate ();
	}

	void AnimUpdate()
	{
		Debug.Log ("Animator is called");
		// Speed is the length of the whole velocity, so any motion of the body counts, not only
		// joystick input.
		player.SetFloat ("Speed", rigid.velocity.magnitude);
	}

}
