/*
 * Shows two water particle systems at the faucet spouts only while the player is inside this
 * object's trigger and the hands Animator counts as active. Awake spawns both prefabs hidden and
 * finds the player, hands and HashIDs by tag. Each frame, Update first refreshes animActive from
 * the Animator, then either moves, shows and plays the particles or hides them. animActive is
 * public: LockCamera reads it and DoneWashHands clears it.
 */
using UnityEngine;

public class Faucet : MonoBehaviour {
	public bool playerIn;
	public bool animActive;
	public GameObject waterFluid01;
	public GameObject waterFluid02;
	public Transform faucetPosition01;
	public Transform faucetPosition02;
	
	private ParticleSystem particlePref01;
	private ParticleSystem particlePref02;
	private AudioSource waterSound;
	
	private GameObject player;
	private GameObject hands;
	private HandsInteract handsInteract;
	private Animator anim;
	private HashIDs hash;
	
	private Quaternion rotation;
	
	void Awake(){
		animActive = false;
		
		particlePref01 = Instantiate (waterFluid01).GetComponent<ParticleSystem> ();
		particlePref01.gameObject.SetActive (false);
		
		particlePref02 = Instantiate (waterFluid02).GetComponent<ParticleSystem> ();
		particlePref02.gameObject.SetActive (false);
		
		player = GameObject.FindGameObjectWithTag ("Player");
		hands = GameObject.FindGameObjectWithTag ("Hands");
		handsInteract = player.GetComponent <HandsInteract> ();

		anim = hands.GetComponent <Animator> ();
		hash = GameObject.FindGameObjectWithTag ("GameController").GetComponent <HashIDs> ();

	}
	
	// Use this for initialization
	void Start () {
		playerIn = false;
		rotation = Quaternion.Euler (0, 0, 90);
	}
	
	// Update is called once per frame
	void Update () {
		AnimTriggered ();
		
		// Both conditions are needed, so leaving the trigger hides the water even mid-animation.
		if (animActive && playerIn) {
			// Positions are copied every frame, so the particles follow the spout transforms if
			// they move.
			particlePref01.transform.position = faucetPosition01.position;
			particlePref01.gameObject.SetActive (true);
			particlePref01.Play ();
			
			particlePref02.transform.position = faucetPosition02.position;
			particlePref02.gameObject.SetActive (true);
			particlePref02.Play ();
		} else {
			particlePref01.gameObject.SetActive (false);
			particlePref02.gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// The flag latches true on any layer-0 transition and falls back only when the current state
	/// is Empty. The Empty check runs second, so it wins. During a transition out of Empty the
	/// current state still reads Empty, so the flag stays false until a transition starts from
	/// another state.
	/// </summary>
	void AnimTriggered(){
		if (anim.IsInTransition (0)) {
			animActive = true;
		}
		
		if (anim.GetCurrentAnimatorStateInfo(0).nameHash == hash.emptyState) {
			animActive = false;
		}
	}

	/// <summary>
	/// Only objects tagged Player change playerIn, and exit clears it again.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.tag == "Player") {
			playerIn = true;
			Debug.Log ("playerIN");
		}
	}

	void OnTriggerExit(Collider other){
		if (other.tag == "Player") {
			playerIn = false;
			Debug.Log ("playerOut");
		}
	}
}
