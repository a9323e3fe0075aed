using UnityEngine;

/// <summary>
/// Touch pedal. While a finger rests on it, speed steps toward 1, or toward -1 when Reverse is set;
/// after release, speed decays back to 0.
/// </summary>
public class pedal : MonoBehaviour {
	
	public bool touchPad = false;						// Small zone, finger anywhere inside
	public Rect touchZone;								// Size of joystick or zone
	public bool normalize = false;						// Normalise output -1 to +1
	public Vector2 position = Vector2.zero;				// -1 to +1 position
	public Vector2 deadZone = Vector2.zero;				// Control when position is output
	public int tapCount;								// Current number of taps
	
	private int lastFingerId = -1;						// Finger last used for this joystick
	private float tapTimeWindow;						// How much time there is left for a tap to occur
	private Vector2 fingerDownPos;
	private GUITexture gui;								// Joystick graphic
	private Rect defaultRect;							// Default position / extents of the joystick graphic
	private Vector2 guiTouchOffset;						// Offset to apply to touch input
	private Vector2 guiCenter;							// Joystick center position
	
	// Joystick Line
	public GUITexture joystickBorder;
	
	static bool enumeratedJoysticks = false;
	static float tapTimeDelta = 0.3f;
	public Color textureColor = Color.white;
	int steer;							//Steer input
	public bool Reverse;
	public GUIText pText;
	/// <summary>
	/// Static, so every pedal instance reads and writes the same value.
	/// </summary>
	public static float speed;
	
	/**
	 * Initialize this joystick
	 */
	void Start() {
		textureColor.a=0.1f;
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		defaultRect = gui.pixelInset;
		// transform.position is in screen fractions (0..1), so it is scaled to pixels. The
		// transform is then zeroed so the offset is not applied twice. For example, x = 0.5 on a
		// 960-pixel-wide screen adds 480 px.
		defaultRect.x += transform.position.x * Screen.width;
		defaultRect.y += transform.position.y * Screen.height;
		transform.position = Vector3.zero;
	 
		if (touchPad) {
			// If a texture has been assigned then use the rect ferom the gui as our touchZone.
			if (gui.texture) {
				touchZone = defaultRect;
			}
		} else {
			guiTouchOffset.x = defaultRect.width * 0.5f;
			guiTouchOffset.y = defaultRect.height * 0.5f;
		
			// Cache the center of the GUI, since it doesn't change.
			guiCenter.x = defaultRect.x + guiTouchOffset.x;
			guiCenter.y = defaultRect.y + guiTouchOffset.y;
		}
	}
	
	// Get joystick center
	public Vector2 getGUICenter() {
		return guiCenter;
	}
	
	// Disable this joystick
	void Disable() {
		gameObject.active = false;
	}
	
	// Reset the joystick position
	void ResetJoystick() {
		// Release the finger control and set the joystick back to the default position
		gui.pixelInset = defaultRect;
		lastFingerId = -1;
		position = Vector2.zero;
		fingerDownPos = Vector2.zero;
	
	}
	
	
	bool IsFingerDown() {
		return (lastFingerId != -1);
	}
	
	/// <summary>
	/// Called when another control claims this finger, so one finger never drives two controls.
	/// </summary>
	public void LatchedFinger(int fingerId) {
		// If another joystick has latched this finger then we must release it
		if (lastFingerId == fingerId) {
			ResetJoystick();
		}
	}
	
	void Update() {
		if (tapTimeWindow > 0)
			tapTimeWindow -= Time.deltaTime;
		// Handle touch event
		HandleTouchEvent();
		
		// Began and Moved only mark the pedal as pressed; speed changes only on Stationary frames.
		if(pedalReleased==true && !Reverse)
		{
			if(speed>0)
			{
				// Drops 0.01 per frame, so the rate depends on frame rate: from 1 it takes 100
				// frames to reach 0. Reverse skips this decay, so a reverse speed holds after
				// release.
				speed-=0.01f;
			}
			else if(speed>-0.01f)
			{
				// Snaps the remainder of the last drop back to 0; a reverse speed is left alone.
				speed=0;
			}
		}
	}
	public void OnTouchBegan() {
		if(!Reverse)
		pedalReleased=false;
	}

	public void OnTouchMoved() {
		if(!Reverse)
		pedalReleased=false;
	}
	
	public void OnTouchReleased() {
		if(!Reverse)
		pedalReleased=true;
		ResetJoystick();
	}

	public void OnTouchStationary() {
	
		if(!Reverse)
		pedalReleased=false;
		if(!Reverse)
		{
			if(speed<1)
			{
				// From 0 the steps are 0.5, then 1; a value such as 0.7 stops at 1.
				speed=Mathf.Min(speed+0.5f,1);
			}
		}
		else if(speed>-1)
		{
			// Mirrors forward, so -0.7 stops at -1.
			speed=Mathf.Max(speed-0.5f,-1);
		}
	}
	
	public bool pedalReleased;
	
	public void HandleTouchEvent() {
		// Get count of current touches
		int touchCount = Input.touchCount;
	
		// No touches to handle
		if (touchCount == 0) {
			ResetJoystick();
			return;
		}
	
		// Handle the touch event
		for (int i = 0; i < touchCount; i++) {
			Touch touch = Input.GetTouch(i);
	
			// Adjust touch for joystick graphics offset, and to lie within the GUI
			Vector2 touchPos = touch.position - guiTouchOffset;
		
			// Determine if this joystick is latched onto a finger (in use) then it cannot
			// currently be updated by another finger.
			bool isLatched = false;
			if (touchPad) {
				// Is touch event inside bounding box?
				if (touchZone.Contains(touch.position)) {
					isLatched = true;
				}
			} else {
				if (gui.HitTest(touch.position)) {
					isLatched = true;
				}
			}
		
			if (isLatched) {
				// Only update if the fingerId is different or we have not got lastFinger assigned already
				// We keep a record of which finger the user touch in the joystick so only updates with that 
				// finger data will be allowed.
				if (lastFingerId == -1 || lastFingerId != touch.fingerId) {
					if (touchPad) { //Save origin for touchpad handling
						lastFingerId = touch.fingerId;
					}
					lastFingerId = touch.fingerId;
				
					// Accumulate taps if it is within the time window
					if (tapTimeWindow > 0) {
						tapCount++;
					} else {
						// New tap outside of window
						tapCount = 1;
						tapTimeWindow = tapTimeDelta;
					}
				}
			}
			
			// Latch to the finger this joystick is tracked to
			if (lastFingerId == touch.fingerId) {
				// Override the tap count with what the iPhone SDK reports if it is greater.
				// This is a workaround, since the iPhone SDK does not currently track taps
				// for multiple touches.
				if (touch.tapCount > tapCount) {
					tapCount = touch.tapCount;
				}
				
				switch (touch.phase){
					
					case TouchPhase.Began: {
						OnTouchBegan();
						break;
					}
					
					case TouchPhase.Moved: {
						OnTouchMoved();
						break;
						
					}
					
					case TouchPhase.Stationary:	{
						OnTouchStationary();
						break;
						
					}
					
					case TouchPhase.Ended: {
						OnTouchReleased();
						break;
					}
					
					case TouchPhase.Canceled: {
						OnTouchReleased();
						break;
						
					}
				}
			}
		}
	}
}
