/*
 * Ends the hand-washing sequence on the hands Animator. It clears HandsInteract.washHandStart so
 * HandsInteract stops re-asserting WashHands, swaps WashHands for WashHandsEnd, clears both
 * rubbing pass bools and turns off the faucet's animActive.
 */
using UnityEngine;

public class DoneWashHands : MonoBehaviour {
	private Animator anim;
	private HashIDs hash;
	private HandsInteract handInteract;
	private Faucet faucet;

	// Use this for initialization
	void Awake () {
		anim = GetComponent <Animator> ();
		hash = GameObject.FindGameObjectWithTag ("GameController").GetComponent <HashIDs> ();
		handInteract = GetComponentInParent <HandsInteract> ();
		faucet = GameObject.FindGameObjectWithTag ("PrepareForWashingYourHands").GetComponent <Faucet> ();
	}

	public void EndWashingHands(){
		handInteract.washHandStart = false;
		anim.SetBool (hash.washHandsBool, false);
		anim.SetBool (hash.washHandsEndBool, true);
		anim.SetBool (hash.Rubbing_Pass_02, false);
		anim.SetBool (hash.Rubbing_Pass_04, false);
		// Faucet.AnimTriggered recomputes this flag every frame, so this false lasts only until
		// the next layer-0 transition.
		faucet.animActive = false;
	}
}
