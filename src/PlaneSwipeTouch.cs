/*
 * Shows a sideways carousel of seven plane GUITextures above a platform and lets the player pick
 * one with arrow buttons or by swiping. Start builds thirteen fixed viewport slots, instantiates
 * the planes and sizes them. Each frame, Update applies the live position list to the textures and
 * dims unowned planes. It also sends the first touch to movePlane, which drags every plane and
 * keeps re-picking the plane inside a central band. When a swipe ends, selectedPlaneToCenter eases
 * the chosen plane to the middle slot, after which planePositionSet snaps all planes onto exact
 * slots. Every change of selection is written to UserSelections.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaneSwipeTouch : GUIUniversal {
	
	private UserSelections userSelectionsScript;
	private ObjectsAndLists objectAndListsScript;
	private GameObject userSelectionGameObject;

	//Touch
	private bool anotherWindowOpened;
	private Vector2 firstTouchPos;
	private Vector2 lastTouchPos;
	private float touchTime;
	private float moveObjectSpeed;
	private bool isSwipe;
	private bool hasMoveTouch;
	/// <summary>
	/// Index, from 0 to 6, of the plane meant for the middle slot; planeFirstPosition fails outside
	/// that range.
	/// </summary>
	private int selectedPlaneNumber;
	private float userMoveSpeed;
	/// <summary>
	/// True from the end of a swipe until easing finishes; while it is set, touch input is ignored.
	/// </summary>
	private bool planeToCenter;
	private int waitTouch;
	/// <summary>
	/// When true, the next Update resets every plane onto its exact slot.
	/// </summary>
	private bool planePositionSet;
	private enum touchDirections {RIGHT,LEFT};
	private touchDirections touchDirection;

	//Plane
	public List<GUITexture> planeTextureList;
	private List<GUITexture> planeInstantiatedTextureList;
	/// <summary>
	/// Thirteen fixed slots spaced 0.6 apart in viewport x.
	/// </summary>
	private List<Vector3> planeTextureBasePosition;
	/// <summary>
	/// Live positions of the seven planes, indexed by plane number; dragging and easing change
	/// these, and the textures copy them each frame.
	/// </summary>
	private List<Vector3> planeTexturePosition;
	public Texture leftArrowTexture;
	public Texture leftArrowClickedTexture;
	public Texture rightArrowTexture;
	public Texture rightArrowClickedTexture;
	public GUITexture platformTexture;
	private GUITexture initiatedPlatform;
	public Texture backgroundTexture;

	//Swipe Control
	private Vector2 selectionArea;
	/// <summary>
	/// Set in Start to 13/2 = 6, the middle slot, where the selected plane rests and where the
	/// platform sits.
	/// </summary>
	private int selectionAreaPositionNumber;
	private int totalPlaneCount;

	//Texture
	public AudioClip selectionAudio;
	private Vector2 planeTextureSize;
	private bool adOnScreen;

	//Selection
	private List<int> selectionAreaPlanes;
	

	void Start () {
		// Cached ad state that Update compares against to notice when an ad appears or goes away.
		adOnScreen = AdOnScreen;

		anotherWindowOpened = false;
		planeToCenter = false;
		isSwipe = false;
		hasMoveTouch = false;
		// Makes the first Update snap the planes to their slots.
		planePositionSet = true;
		userSelectionGameObject = GameObject.Find("UserSelection");
		if (userSelectionGameObject!=null) {
			userSelectionsScript = userSelectionGameObject.GetComponent(typeof(UserSelections)) as UserSelections;
			objectAndListsScript = userSelectionGameObject.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
			// Without the UserSelection object, selection starts at plane 0.
			selectedPlaneNumber = userSelectionsScript.getSelectedPlane();
		}
		
		//Plane Base Position
		planeBasePosition();
		
		//Plane Selection Area
		selectionAreaPositionNumber = planeTextureBasePosition.Count/2;
		
		//Plane First Position
		planeFirstPosition();
		

		//Plane Initiation
		planeInstantiatedTextureList = new List<GUITexture>();
		
		// Exactly seven planes are created, so planeTextureList needs at least seven entries; the
		// owned-plane list read in Update is indexed the same way.
		planeInstantiatedTextureList.Add(Instantiate(planeTextureList[0]) as GUITexture);
		planeInstantiatedTextureList[0].transform.position = planeTexturePosition[0];
		
		planeInstantiatedTextureList.Add(Instantiate(planeTextureList[1]) as GUITexture);
		planeInstantiatedTextureList[1].transform.position = planeTexturePosition[1];
		
		planeInstantiatedTextureList.Add(Instantiate(planeTextureList[2]) as GUITexture);
		planeInstantiatedTextureList[2].transform.position = planeTexturePosition[2];
		
		planeInstantiatedTextureList.Add(Instantiate(planeTextureList[3]) as GUITexture);
		planeInstantiatedTextureList[3].transform.position = planeTexturePosition[3];
		
		planeInstantiatedTextureList.Add(Instantiate(planeTextureList[4]) as GUITexture);
		planeInstantiatedTextureList[4].transform.position = planeTexturePosition[4];
		
		planeInstantiatedTextureList.Add(Instantiate(planeTextureList[5]) as GUITexture);
		planeInstantiatedTextureList[5].transform.position = planeTexturePosition[5];
		
		planeInstantiatedTextureList.Add(Instantiate(planeTextureList[6]) as GUITexture);
		planeInstantiatedTextureList[6].transform.position = planeTexturePosition[6];

		initiatedPlatform = Instantiate(platformTexture) as GUITexture;

		//InitiatedPlatform transform.position
		if (!AdOnScreen) {
				// Without an ad, the platform sits 0.05 below the middle slot, for example at y
				// 0.58 under a slot at 0.63.
				initiatedPlatform.transform.position = 
					new Vector3(
						planeTextureBasePosition[selectionAreaPositionNumber].x,
						planeTextureBasePosition[selectionAreaPositionNumber].y-0.05f,
						planeTextureBasePosition[selectionAreaPositionNumber].z);
		} else {
			// Ad height in pixels as a fraction of the screen height. With AdSize 100 on a
			// 1000-pixel screen this is 0.1; the slot y becomes 0.54 and the platform y 0.34.
			float adSize = (float)AdSize / Screen.height;
				initiatedPlatform.transform.position = 
					new Vector3(
						planeTextureBasePosition[selectionAreaPositionNumber].x,
						planeTextureBasePosition[selectionAreaPositionNumber].y-0.1f- adSize,
						planeTextureBasePosition[selectionAreaPositionNumber].z);
		}
		
		//Plane platform size resizing
		Rect platformPixelInset = initiatedPlatform.guiTexture.pixelInset;
		// A half-screen inset offset back by a quarter screen centres the image on its transform
		// position. Every plane below gets the same size.
		platformPixelInset.width = Screen.width/2f;
		platformPixelInset.height = Screen.height/2f;
		platformPixelInset.x = -Screen.width/4f;
		platformPixelInset.y = -Screen.height/4f;
		initiatedPlatform.pixelInset = platformPixelInset;

		// Always 7; movePlane uses it to find the last plane.
		totalPlaneCount = planeInstantiatedTextureList.Count;
		
		//Plane size resizing
		foreach(GUITexture texture in planeInstantiatedTextureList) {
			Rect pixelInset = texture.guiTexture.pixelInset;
			pixelInset.width = Screen.width/2f;
			pixelInset.height = Screen.height/2f;
			pixelInset.x = -Screen.width/4f;
			pixelInset.y = -Screen.height/4f;
			texture.pixelInset = pixelInset;
		}
	}

	/// <summary>
	/// Slot 6 lands at x 0.4, or 0.5 with an ad, and neighbours at ±0.6 sit at the screen edges or
	/// beyond. With an ad, every slot is lowered by the ad's height fraction. This must run before
	/// planeFirstPosition and before the platform is placed, since both read these slots.
	/// </summary>
	private void planeBasePosition() {
		Vector3 plane0 = Vector3.zero;
		Vector3 plane1 = Vector3.zero;
		Vector3 plane2 = Vector3.zero;
		Vector3 plane3 = Vector3.zero;
		Vector3 plane4 = Vector3.zero;
		Vector3 plane5 = Vector3.zero;
		Vector3 plane6 = Vector3.zero;
		Vector3 plane7 = Vector3.zero;
		Vector3 plane8 = Vector3.zero;
		Vector3 plane9 = Vector3.zero;
		Vector3 plane10 = Vector3.zero;
		Vector3 plane11 = Vector3.zero;
		Vector3 plane12 = Vector3.zero;

		if (!AdOnScreen) {
			plane0 = new Vector3(-3.2f,0.63f,0f);
			plane1 = new Vector3(-2.6f,0.63f,0f);
			plane2 = new Vector3(-2f,0.63f,0f);
			plane3 = new Vector3(-1.4f,0.63f,0f);
			plane4 = new Vector3(-0.8f,0.63f,0f);
			plane5 = new Vector3(-0.2f,0.63f,0f);
			plane6 = new Vector3(0.4f,0.63f,0f);
			plane7 = new Vector3(1f,0.63f,0f);
			plane8 = new Vector3(1.6f,0.63f,0f);
			plane9 = new Vector3(2.2f,0.63f,0f);
			plane10 = new Vector3(2.8f,0.63f,0f);
			plane11 = new Vector3(3.4f,0.63f,0f);
			plane12 = new Vector3(4f,0.63f,0f);

		} else {
			float adSize = (float)AdSize / Screen.height;
			plane0 = new Vector3(-3.1f,0.64f - adSize,0f);
			plane1 = new Vector3(-2.5f,0.64f - adSize,0f);
			plane2 = new Vector3(-1.9f,0.64f - adSize,0f);
			plane3 = new Vector3(-1.3f,0.64f - adSize,0f);
			plane4 = new Vector3(-0.7f,0.64f - adSize,0f);
			plane5 = new Vector3(-0.1f,0.64f - adSize,0f);
			plane6 = new Vector3(0.5f,0.64f - adSize,0f);
			plane7 = new Vector3(1.1f,0.64f - adSize,0f);
			plane8 = new Vector3(1.7f,0.64f - adSize,0f);
			plane9 = new Vector3(2.3f,0.64f - adSize,0f);
			plane10 = new Vector3(2.9f,0.64f - adSize,0f);
			plane11 = new Vector3(3.5f,0.64f - adSize,0f);
			plane12 = new Vector3(4.1f,0.64f - adSize,0f);
		}


		planeTextureBasePosition = new List<Vector3>();
		planeTextureBasePosition.Add(plane0);
		planeTextureBasePosition.Add(plane1);
		planeTextureBasePosition.Add(plane2);
		planeTextureBasePosition.Add(plane3);
		planeTextureBasePosition.Add(plane4);
		planeTextureBasePosition.Add(plane5);
		planeTextureBasePosition.Add(plane6);
		planeTextureBasePosition.Add(plane7);
		planeTextureBasePosition.Add(plane8);
		planeTextureBasePosition.Add(plane9);
		planeTextureBasePosition.Add(plane10);
		planeTextureBasePosition.Add(plane11);
		planeTextureBasePosition.Add(plane12);
	}
	
	private void planeFirstPosition() {
		planeTexturePosition = new List<Vector3>();
		// Plane k goes to slot 6 - selected + k; the first line's index equals the (Count-1)/2 = 6
		// used by the rest. For example, with plane 2 selected, planes 0 to 6 fill slots 4 to 10
		// and plane 2 sits in slot 6.
		planeTexturePosition.Add(planeTextureBasePosition[selectionAreaPositionNumber-selectedPlaneNumber]);
		planeTexturePosition.Add(planeTextureBasePosition[(planeTextureBasePosition.Count-1)/2-selectedPlaneNumber+1]);
		planeTexturePosition.Add(planeTextureBasePosition[(planeTextureBasePosition.Count-1)/2-selectedPlaneNumber+2]);
		planeTexturePosition.Add(planeTextureBasePosition[(planeTextureBasePosition.Count-1)/2-selectedPlaneNumber+3]);
		planeTexturePosition.Add(planeTextureBasePosition[(planeTextureBasePosition.Count-1)/2-selectedPlaneNumber+4]);
		planeTexturePosition.Add(planeTextureBasePosition[(planeTextureBasePosition.Count-1)/2-selectedPlaneNumber+5]);
		planeTexturePosition.Add(planeTextureBasePosition[(planeTextureBasePosition.Count-1)/2-selectedPlaneNumber+6]);
	}

	void Update () {
		// Restores normal time every frame, whatever another scene or script set it to.
		Time.timeScale = 1f;

		if (planePositionSet) {
			// Snapping discards any drag or easing offset, so it runs only at start, after an ad
			// change, or once easing ends.
			planeFirstPosition();
			planePositionSet=false;
		}
		if (adOnScreen!=AdOnScreen) {
			// The snap check above has already run this frame, so the planes move onto the new
			// slots on the next frame.
			planeBasePosition();
			planePositionSet = true;
			float adSize = (float)AdSize / Screen.height;
			initiatedPlatform.transform.position = 
				new Vector3(
					planeTextureBasePosition[selectionAreaPositionNumber].x,
					AdOnScreen ? planeTextureBasePosition[selectionAreaPositionNumber].y-0.1f- adSize : planeTextureBasePosition[selectionAreaPositionNumber].y-0.05f,
					planeTextureBasePosition[selectionAreaPositionNumber].z);
			adOnScreen = AdOnScreen;
		}


		// The lists are changed by dragging and easing, but the textures only move here.
		planeInstantiatedTextureList[0].transform.position = planeTexturePosition[0];
		planeInstantiatedTextureList[1].transform.position = planeTexturePosition[1];
		planeInstantiatedTextureList[2].transform.position = planeTexturePosition[2];
		planeInstantiatedTextureList[3].transform.position = planeTexturePosition[3];
		planeInstantiatedTextureList[4].transform.position = planeTexturePosition[4];
		planeInstantiatedTextureList[5].transform.position = planeTexturePosition[5];
		planeInstantiatedTextureList[6].transform.position = planeTexturePosition[6];
		
		for (int i=0;i<planeInstantiatedTextureList.Count;i++) {
			// Unowned planes are drawn at alpha 75 of 255; ownership is read by plane number.
			if (!objectAndListsScript.getOwnedPlaneList()[i]) {
				planeInstantiatedTextureList[i].guiTexture.color = new Color32(190,190,190,75);
			} else {
				planeInstantiatedTextureList[i].guiTexture.color = new Color32(190,190,190,255);
			}
		}
		// Only the first touch is used. The window flag is read at the end of the frame, so a
		// newly opened window blocks input from the next frame on.
		if (Input.touchCount > 0 && !planeToCenter && !anotherWindowOpened) {
			movePlane(planeTexturePosition);
		} else if (planeToCenter) {
			// The step is 0.85 viewport widths per second, about 0.014 per frame at 60 fps.
			moveObjectSpeed = 0.85f * Time.deltaTime;
			selectedPlaneToCenter(planeTexturePosition,moveObjectSpeed);
		}
		anotherWindowOpened = objectAndListsScript.AnotherWindowOpened; 
	}
	
	void OnGUI() {
		// Both buttons are squares sized at 13% of the screen height, placed at 40% of the height.
		// The left one is centred at 10% of the width, and the right one starts Screen.width/1.9
		// past the left one's right edge. At 1920×1080 the size is 140.4, the left x is 121.8 and
		// the right x is about 1272.7.
		Rect buttonLeftRect = new Rect((0.1f*Screen.width) - (0.065f*Screen.height),
		                               (0.4f*Screen.height), 
		                               0.13f*Screen.height, 
		                               0.13f*Screen.height);
		Rect buttonRightRect = new Rect(buttonLeftRect.x + buttonLeftRect.width + (Screen.width/1.9f), 
		                                (0.4f*Screen.height), 
		                                0.13f*Screen.height, 
		                                0.13f*Screen.height);
		GUIStyle styleLeft = new GUIStyle();
		styleLeft.normal.background = leftArrowTexture as Texture2D;
		styleLeft.active.background = leftArrowClickedTexture as Texture2D;
		
		GUIStyle styleRight = new GUIStyle();
		styleRight.normal.background = rightArrowTexture as Texture2D;
		styleRight.active.background = rightArrowClickedTexture as Texture2D;
		
		// The left button raises the index and shows only below the last plane; the right button
		// lowers it and shows only above 0. Both snap at once through planeFirstPosition, without
		// easing.
		if (selectedPlaneNumber<planeInstantiatedTextureList.Count-1) {
			if (GUI.Button(buttonLeftRect,string.Empty,styleLeft)) {
				selectedPlaneNumber++;
				userSelectionsScript.setSelectedPlane(selectedPlaneNumber);
				planeFirstPosition();
				audio.PlayOneShot(selectionAudio);
			}
		}

		if (selectedPlaneNumber>0) {
			if (GUI.Button(buttonRightRect,string.Empty,styleRight)) {
				selectedPlaneNumber--;
				userSelectionsScript.setSelectedPlane(selectedPlaneNumber);
				planeFirstPosition();
				audio.PlayOneShot(selectionAudio);
			}
		}

	}
	/// <summary>
	/// Plane w Touch
	/// </summary>
	private void movePlane(List<Vector3> planeTexture) {
		Touch touch = Input.touches[0];
		if (touch.phase==TouchPhase.Began) {
			firstTouchPos = touch.position;
			touchTime = 0f;
			isSwipe = false;
		} else if (touch.phase == TouchPhase.Stationary) {
			// A stationary finger counts as a swipe only after a move has been seen, so a pause
			// mid-drag still centres on release.
			if (hasMoveTouch)
				isSwipe = true;
			else 
				isSwipe = false;
		} else if (touch.phase == TouchPhase.Moved) {
	
			float moveSpeed = Mathf.Abs(Input.touches[0].deltaPosition.x);
			// Screen.width/2 is integer division. The step works out to about 0.15·|dx|·dt in
			// viewport units whatever the width: a 20-pixel move over 0.016 s gives 0.048.
			moveSpeed /=(Screen.width/2);

			userMoveSpeed = (0.075f*Screen.width)*(moveSpeed*Time.deltaTime);
			
			lastTouchPos = touch.position;
			
			if (Input.touches[0].deltaPosition.x>0) {
				// Dragging right stops once plane 0 is selected and has passed x 0.75; the left
				// drag stops once the last plane is selected and is below 0.25.
				if (!(selectedPlaneNumber == 0 && planeTexture[selectedPlaneNumber].x > .75f)) {
					touchDirection = touchDirections.RIGHT;
					for (int i=0; i<planeTexture.Count; i++) {
						Vector3 planeTempPosition = planeTexture[i];
						planeTempPosition.x += userMoveSpeed;
						planeTexture[i] = planeTempPosition; 
					}
				}
			} else if (Input.touches[0].deltaPosition.x<0) {
				if (!(selectedPlaneNumber == totalPlaneCount-1 && planeTexture[selectedPlaneNumber].x < .25f)) {
					touchDirection = touchDirections.LEFT;
					for (int i=0; i<planeTexture.Count; i++) {
						Vector3 planeTempPosition = planeTexture[i];
						planeTempPosition.x -= userMoveSpeed;
						planeTexture[i] = planeTempPosition;
					}
				}
			}

			touchTime+=Time.deltaTime;
			
			// Selection follows the drag while it happens, not only on release.
			FindSelectedPlane(planeTexture);
			userSelectionsScript.setSelectedPlane(selectedPlaneNumber);
			
			isSwipe = true;
			hasMoveTouch = true;

		} else if (touch.phase == TouchPhase.Ended) {
			// Release starts centring only after a swipe; a plain tap leaves every position as it
			// was.
			if (!isSwipe) {
				planeToCenter = false;
			} else {
				planeToCenter = true;
			}
		}
	}
	/// <summary>
	/// Checks the open band 0.2 &lt; x &lt; 0.8. One plane inside becomes the selection; with two,
	/// the later index wins when moving left and the earlier one when moving right; with none, the
	/// selection stays. For example, if plane 2 is dragged from 0.4 to 0.1, plane 3 sits at 0.7 and
	/// becomes selected.
	/// </summary>
	private void FindSelectedPlane(List<Vector3> planeTexture) {
		//Planes in selection area.
		selectionAreaPlanes = new List<int>();
		//Current planeNumber
		int planeNumber = selectedPlaneNumber;
		//Find how many planes in Swipe Control's selection area.
		for (int i=0;i<planeTexture.Count;i++) {
			if (planeTexture[i].x>0.2f) {
				if (planeTexture[i].x<0.8f) {
					selectionAreaPlanes.Add(i);
				}
			}
		}
		//If only one plane in selection area, that plane is our selectedPlane
		if (selectionAreaPlanes.Count==1) {
			selectedPlaneNumber = selectionAreaPlanes[0];
		} 
		//If two planes in selection area, we need to find the closest to the right or left (depends which way we are moving)
		else if (selectionAreaPlanes.Count==2) {
			if (touchDirection == touchDirections.LEFT) {
				selectedPlaneNumber = selectionAreaPlanes[1];
			} else if (touchDirection == touchDirections.RIGHT) {
				selectedPlaneNumber = selectionAreaPlanes[0];
			}
		} 
		//If the different between current planenumber and newly selected planenumber is more than zero;
		//We play selection sound 
		if (planeNumber!=selectedPlaneNumber) {
			// The sound plays once for each change of selection, not on every frame of the drag.
			audio.PlayOneShot(selectionAudio);
		}
	}
	
	private void selectedPlaneToCenter(List<Vector3> planeTexture, float moveObjectSpeed) {
		// Easing stops when the selected plane is within one step of the middle slot on either
		// side, or exactly on it, and the snap then places it exactly. From 0.7 to 0.4 at 0.0136
		// per frame, this takes about 22 frames.
		if ((planeTexture[selectedPlaneNumber].x<planeTextureBasePosition[selectionAreaPositionNumber].x+moveObjectSpeed && planeTexture[selectedPlaneNumber].x>planeTextureBasePosition[selectionAreaPositionNumber].x)
		    || (planeTexture[selectedPlaneNumber].x>planeTextureBasePosition[selectionAreaPositionNumber].x-moveObjectSpeed && planeTexture[selectedPlaneNumber].x<planeTextureBasePosition[selectionAreaPositionNumber].x)
		    || planeTexture[selectedPlaneNumber].x==planeTextureBasePosition[selectionAreaPositionNumber].x ) {
			planeToCenter = false;
			planePositionSet = true;
		} else if (planeTexture[selectedPlaneNumber].x > planeTextureBasePosition[selectionAreaPositionNumber].x) {
			// Every plane moves by the same step, so the 0.6 spacing is kept.
			for (int i=0; i<planeTexture.Count;i++) {
				Vector3 planeTempPosition = planeTexture[i];
				planeTempPosition.x -= moveObjectSpeed;
				planeTexture[i] = planeTempPosition;
			}
		} else if (planeTexture[selectedPlaneNumber].x < planeTextureBasePosition[selectionAreaPositionNumber].x) {
			for (int i=0; i<planeTexture.Count;i++) {
				Vector3 planeTempPosition = planeTexture[i];
				planeTempPosition.x += moveObjectSpeed;
				planeTexture[i] = planeTempPosition;
			}
		}
	}

	void OnDestroy() {
		planeTextureList = null;
		planeInstantiatedTextureList = null;
		leftArrowTexture = null;
		leftArrowClickedTexture = null;
		rightArrowTexture = null;
		rightArrowClickedTexture = null;
		platformTexture = null;
		initiatedPlatform = null;
		backgroundTexture = null;
		// With these references cleared, UnloadUnusedAssets can release assets that only these
		// fields were holding.
		Resources.UnloadUnusedAssets();
	}
}
