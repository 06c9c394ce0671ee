/*
 * Holds Animator hashes computed once in Awake, so other scripts can compare states and set
 * parameters by int instead of by string. Other scripts find this component by the GameController
 * tag and read its fields from their own Update. Every field stays zero until this Awake runs.
 */
using UnityEngine;

public class HashIDs : MonoBehaviour {

	public int emptyState;
	public int washHandsState;
	public int cameraNothingHappenState;

	public int washHandsBool;
	public int washHandsEndBool;

	public int rubbingHandsState02;
	public int rubbingHandsState04;
	public int washHandsRewindsState;
	
	public int Rubbing_Pass_02;
	public int Rubbing_Pass_04;

	public int riseYourEgghead;
	public int keepItDown;
	public int redArea;
	
	// Use this for initialization
	void Awake () {
		// State hashes use the "Base Layer." path because they are compared with
		// GetCurrentAnimatorStateInfo(0).nameHash.
		emptyState = Animator.StringToHash ("Base Layer.Empty");
		washHandsState = Animator.StringToHash ("Base Layer.01_Wash_Hands");
		rubbingHandsState02 = Animator.StringToHash ("Base Layer.02_Rubbing_Hands");
		rubbingHandsState04 = Animator.StringToHash ("Base Layer.04_Rubbing_Hands_Again");
		washHandsRewindsState = Animator.StringToHash ("Base Layer.05_Wash_Hands_Rewind");
		cameraNothingHappenState = Animator.StringToHash ("Base Layer.NothingHappenNow");
		
		// Parameter hashes use the bare parameter name, which is what SetBool expects.
		washHandsBool = Animator.StringToHash ("WashHands");
		washHandsEndBool = Animator.StringToHash ("WashHandsEnd");

		Rubbing_Pass_02 = Animator.StringToHash ("02_Rubbing_Pass");
		Rubbing_Pass_04 = Animator.StringToHash ("04_Rubbing_Pass");

		riseYourEgghead = Animator.StringToHash ("RiseYourEggHead");
		keepItDown = Animator.StringToHash ("KeepYourHeadDown");
		
		redArea = Animator.StringToHash ("RedArea");
	}
}
