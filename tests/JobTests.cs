/*
 * Builds a new scene from the example for each test and plays input lines through Example.Frame,
 * then checks the animator bools and speed, the faucet flags, the water objects and the look and
 * movement limits. xUnit makes a new JobTests instance per test, so the constructor's Build and
 * tag lookups run before every test. The scene, Input.keysDown and Screen.lockCursor are static
 * and shared, which is why parallel runs are turned off.
 */
using System.Linq;
using UnityEngine;
using UnitySampleAssets.Characters.FirstPerson;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test gets a fresh scene from the example, and plays frames through it.
public class JobTests {
	readonly HandsInteract handsInteract;
	readonly Animator anim;
	readonly HashIDs hash;
	readonly Faucet faucet;
	readonly FirstPersonController fpc;

	public JobTests () {
		// This reset comes before Build, so the lockCursor check in StartOfPlayAndWash only passes
		// if this Build's Awake or Start sets it, not an earlier test.
		Screen.lockCursor = false;
		Example.Build ();
		// The tag is the name given to the GameObject constructor, and the lookup returns the
		// first match in scene order.
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		handsInteract = player.GetComponent <HandsInteract> ();
		fpc = player.GetComponent <FirstPersonController> ();
		anim = GameObject.FindGameObjectWithTag ("Hands").GetComponent <Animator> ();
		hash = GameObject.FindGameObjectWithTag ("GameController").GetComponent <HashIDs> ();
		faucet = GameObject.FindGameObjectWithTag ("PrepareForWashingYourHands").GetComponent <Faucet> ();
	}

	/// <summary>
	/// Each argument is one frame, played in order, and the output lines are dropped.
	/// </summary>
	void Play (params string[] lines) {
		foreach (string line in lines)
			Example.Frame (line);
	}

	[Fact]
	public void StartOfPlayAndWash () {
		Assert.True (Screen.lockCursor);
		Play ("end", "E", "");
		Assert.True (handsInteract.washHandStart);
		Assert.True (anim.GetBool (hash.washHandsBool));
		Assert.False (anim.GetBool (hash.washHandsEndBool));
	}

	[Fact]
	public void RubbingSteps () {
		Play ("state 01_Wash_Hands Z C");
		Assert.Equal (1f, anim.speed);
		Assert.False (anim.GetBool (hash.Rubbing_Pass_02));
		Assert.False (anim.GetBool (hash.Rubbing_Pass_04));

		Play ("state 02_Rubbing_Hands C", "C");
		// Two C presses in 02_Rubbing_Hands take speed from 1 to 1.4, so the test expects 0.2 per
		// press. Forty more presses would reach 9.4, so the next assert expects a limit of 8. The
		// last argument is the decimal precision of the float comparison.
		Assert.Equal (1.4f, anim.speed, 4);
		Play (Enumerable.Repeat ("C", 40).ToArray ());
		Assert.Equal (8f, anim.speed);
		Play ("Z");
		Assert.True (anim.GetBool (hash.Rubbing_Pass_02));
		Assert.Equal (1f, anim.speed);

		Assert.False (anim.GetBool (hash.Rubbing_Pass_04));
		Play ("state 04_Rubbing_Hands_Again Z");
		Assert.True (anim.GetBool (hash.Rubbing_Pass_04));
	}

	[Fact]
	public void Rewind () {
		Play ("state 05_Wash_Hands_Rewind");
		Assert.Equal (-1f, anim.speed);
		Play ("state Empty");
		Assert.Equal (1f, anim.speed);
	}

	[Fact]
	public void EndOfWash () {
		// E and enter come first, then two frames that each press Z in a new state, the first also
		// in a transition. The test expects this to set animActive.
		Play ("E enter", "state 02_Rubbing_Hands transition Z", "state 04_Rubbing_Hands_Again Z");
		Assert.True (faucet.animActive);
		Play ("end");
		Assert.False (handsInteract.washHandStart);
		Assert.False (anim.GetBool (hash.washHandsBool));
		Assert.True (anim.GetBool (hash.washHandsEndBool));
		Assert.False (anim.GetBool (hash.Rubbing_Pass_02));
		Assert.False (anim.GetBool (hash.Rubbing_Pass_04));
		Assert.False (faucet.animActive);
		Play ("");
		Assert.False (anim.GetBool (hash.washHandsBool));
	}

	[Fact]
	public void FaucetWater () {
		// Two water objects are expected in the scene after Build; the indices follow the scene
		// list's order.
		GameObject[] water = GameObject.scene.Where (g => g.GetComponent <ParticleSystem> () != null).ToArray ();
		Assert.Equal (2, water.Length);
		Play ("transition");
		Assert.True (faucet.animActive);
		Assert.False (water[0].activeSelf);

		Play ("state Empty", "enter", "state 01_Wash_Hands transition");
		Assert.True (water[0].activeSelf && water[1].activeSelf);
		Assert.Equal (faucet.faucetPosition01.position, water[0].transform.position);
		Assert.Equal (faucet.faucetPosition02.position, water[1].transform.position);
		Play ("exit");
		Assert.False (water[0].activeSelf || water[1].activeSelf);
		Play ("enter", "state Empty");
		Assert.False (faucet.animActive);
		Assert.False (water[0].activeSelf || water[1].activeSelf);

		// This collider belongs to a new object, not the player, and the test expects trigger
		// messages with it to leave playerIn unchanged.
		Collider other = new GameObject ().AddComponent <Collider> ();
		faucet.gameObject.SendMessage ("OnTriggerExit", other);
		Assert.True (faucet.playerIn);
		Play ("exit");
		Assert.False (faucet.playerIn);
		faucet.gameObject.SendMessage ("OnTriggerEnter", other);
		Assert.False (faucet.playerIn);
	}

	[Fact]
	public void LookAndMovementLock () {
		Play ("transition");
		Assert.Equal (new[] { 0f, 0f, -20f, 0f, 0f, 0f, 0f }, Limits ());
		Play ("state Empty");
		Assert.Equal (new[] { float.NegativeInfinity, float.PositiveInfinity, -30f, 90f, 8f, 12f, 0f }, Limits ());
	}

	/// <summary>
	/// The order is MinimumX, MaximumX, MinimumY, MaximumY, walk, run, jump, which matches the
	/// arrays in LookAndMovementLock.
	/// </summary>
	float[] Limits () {
		MouseLook look = fpc._mouseLook;
		return new[] { look.MinimumX, look.MaximumX, look.MinimumY, look.MaximumY, fpc.walkSpeed, fpc.runSpeed, fpc.jumpSpeed };
	}
}
