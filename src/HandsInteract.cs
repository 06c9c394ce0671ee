/*
 * Turns keyboard input on the player into hands Animator parameters. Pressing E sets
 * washHandStart, which HandsWash turns into WashHands on and WashHandsEnd off every frame until
 * DoneWashHands clears the flag. Update caches the layer-0 state hash once, and both ritual
 * methods use it. In rubbing state 02 or 04, Z sets that state's pass bool and resets speed, while
 * C speeds the animation up.
 */
using UnityEngine;

public class HandsInteract : MonoBehaviour {
	private Animator anim;
	private HashIDs hash;
	private CharacterController CC;
	
	private int playerLayerZeroStateHash;
	
	public bool washHandStart;

	// Use this for initialization
	void Awake () {
		anim = GameObject.FindGameObjectWithTag ("Hands").GetComponent <Animator> ();
		hash = GameObject.FindGameObjectWithTag ("GameController").GetComponent <HashIDs> ();
		CC = GetComponent <CharacterController> ();
	}

	void Start(){
		Screen.lockCursor = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.E)) {
			washHandStart = true;
		}

		HandsWash ();
		CameraClamp ();

		// This value is read once per frame, so both ritual methods see the same state.
		playerLayerZeroStateHash = anim.GetCurrentAnimatorStateInfo (0).nameHash;

		Ritual02RubbingHands ();
		Ritual04RubbingHands ();
		
	}

	void HandsWash(){
		if (washHandStart) {
			anim.SetBool (hash.washHandsBool, true);
			anim.SetBool (hash.washHandsEndBool, false);
		}
	}

	void CameraClamp(){
	}

	void Freeze(){
		if (washHandStart) {
			CC.enabled = false;
		}
		if (!washHandStart) {
			CC.enabled = true;
		}
	}

	void Ritual02RubbingHands(){

		if (playerLayerZeroStateHash == hash.rubbingHandsState02) {
			if (Input.GetKeyDown (KeyCode.Z)) {
				anim.SetBool (hash.Rubbing_Pass_02, true);
				anim.speed = 1;
			}

			if (Input.GetKeyDown (KeyCode.C)) {
				// Each press adds 0.2 and the speed is capped at 8. Starting from 1, about 35
				// presses reach the cap.
				anim.speed += 0.2f;
				anim.speed = Mathf.Min (anim.speed, 8f);
			}
		}
	
	}

	void Ritual04RubbingHands(){
		
		if (playerLayerZeroStateHash == hash.rubbingHandsState04) {
			// Z resets speed to 1, which undoes any C speed-ups before the pass plays.
			if (Input.GetKeyDown (KeyCode.Z)) {
				anim.SetBool (hash.Rubbing_Pass_04, true);

				anim.speed = 1;
			}

			if (Input.GetKeyDown (KeyCode.C)) {
				anim.speed += 0.2f;
				anim.speed = Mathf.Min (anim.speed, 8f);
			}
		}
		// Setting speed to -1 every frame while in the rewind state plays it backwards, and Empty
		// sets it back to 1.
		if (playerLayerZeroStateHash == hash.washHandsRewindsState) {
			anim.speed = -1;
		} else if (playerLayerZeroStateHash == hash.emptyState) {
			anim.speed = 1;
		}
	}
}
