// The engine's part: builds the scene, sends Awake and Start, then plays one frame a line of standard input.
using System;
using System.Linq;
using UnityEngine;
using UnitySampleAssets.Characters.FirstPerson;

/// <summary>
/// Build and Frame share the player, hands and sink fields, so Build must run before any Frame, and
/// each Build replaces them with the objects of a new scene.
/// </summary>
public static class Example {
	static GameObject player;
	static GameObject hands;
	static GameObject sink;

	static void Main () {
		Build ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (Frame (line));
	}

	public static void Build () {
		// Clearing the shared scene list lets Build run again, as each test does, without objects
		// from an earlier scene still getting messages or being found by tag.
		GameObject.scene.Clear ();
		// The sink comes first, so that LockCamera sees the water of this frame.
		sink = new GameObject ("PrepareForWashingYourHands");
		Faucet faucet = sink.AddComponent <Faucet> ();
		faucet.waterFluid01 = Water ();
		faucet.waterFluid02 = Water ();
		faucet.faucetPosition01 = new GameObject ().transform;
		faucet.faucetPosition01.position = new Vector3 (-0.2f, 1, 0.5f);
		faucet.faucetPosition02 = new GameObject ().transform;
		faucet.faucetPosition02.position = new Vector3 (0.2f, 1, 0.5f);

		new GameObject ("GameController").AddComponent <HashIDs> ();
		player = new GameObject ("Player");
		// CharacterController derives from Collider, so player.GetComponent<Collider>() in Frame
		// returns this component, and the trigger messages for "enter" and "exit" pass it.
		player.AddComponent <CharacterController> ();
		player.AddComponent <FirstPersonController> ();
		player.AddComponent <HandsInteract> ();
		player.AddComponent <LockCamera> ();
		hands = new GameObject ("Hands");
		// Parenting Hands to Player lets GetComponentInParent, called from a Hands component, walk
		// up and reach the player's components.
		hands.transform.parent = player.transform;
		hands.AddComponent <Animator> ();
		hands.AddComponent <DoneWashHands> ();

		// Awake goes to every object before any Start, each pass in scene order.
		Send ("Awake");
		Send ("Start");
	}

	// A water prefab: kept out of the scene.
	static GameObject Water () {
		GameObject water = new GameObject ();
		water.AddComponent <ParticleSystem> ();
		GameObject.scene.Remove (water);
		return water;
	}

	static void Send (string methodName) {
		// The array is a snapshot, so objects added to the scene during a message (Instantiate
		// adds its copy) do not break the loop and get no message this round.
		foreach (GameObject g in GameObject.scene.ToArray ())
			g.SendMessage (methodName);
	}

	public static string Frame (string line) {
		Animator anim = hands.GetComponent <Animator> ();
		// Keys and the transition flag last a single frame; stateHash, animator bools and speed
		// carry over.
		Input.keysDown.Clear ();
		anim.inTransition = false;
		// Unknown words are ignored. For "state 02_Rubbing_Hands C", "state" takes the next word
		// through ++i and sets the hash of "Base Layer.02_Rubbing_Hands", and C then presses that
		// key; a trailing "state" hashes "Base Layer." alone.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < words.Length; i++) {
			switch (words[i]) {
			case "E": Input.keysDown.Add (KeyCode.E); break;
			case "Z": Input.keysDown.Add (KeyCode.Z); break;
			case "C": Input.keysDown.Add (KeyCode.C); break;
			case "enter": sink.SendMessage ("OnTriggerEnter", player.GetComponent <Collider> ()); break;
			case "exit": sink.SendMessage ("OnTriggerExit", player.GetComponent <Collider> ()); break;
			case "state": anim.stateHash = Animator.StringToHash ("Base Layer." + words.ElementAtOrDefault (++i)); break;
			case "transition": anim.inTransition = true; break;
			// "end" reaches the hands' components as its word is read, before this frame's Update.
			case "end": hands.SendMessage ("EndWashingHands"); break;
			}
		}
		Send ("Update");

		HashIDs hash = GameObject.FindGameObjectWithTag ("GameController").GetComponent <HashIDs> ();
		Faucet faucet = sink.GetComponent <Faucet> ();
		FirstPersonController fpc = player.GetComponent <FirstPersonController> ();
		// Only water in the scene is listed, so the two prefabs from Water are never shown, only
		// copies of them.
		string water = string.Join (" ", GameObject.scene.Where (g => g.GetComponent <ParticleSystem> () != null)
			.Select (g => "water=" + g.activeSelf + g.transform.position));
		return "washHandStart=" + player.GetComponent <HandsInteract> ().washHandStart
			+ " WashHands=" + anim.GetBool (hash.washHandsBool) + " WashHandsEnd=" + anim.GetBool (hash.washHandsEndBool)
			+ " 02_Rubbing_Pass=" + anim.GetBool (hash.Rubbing_Pass_02) + " 04_Rubbing_Pass=" + anim.GetBool (hash.Rubbing_Pass_04)
			+ " speed=" + anim.speed + " playerIn=" + faucet.playerIn + " animActive=" + faucet.animActive + " " + water
			+ " lookX=" + fpc._mouseLook.MinimumX + ".." + fpc._mouseLook.MaximumX
			+ " lookY=" + fpc._mouseLook.MinimumY + ".." + fpc._mouseLook.MaximumY
			+ " walk=" + fpc.walkSpeed + " run=" + fpc.runSpeed + " jump=" + fpc.jumpSpeed;
	}
}
