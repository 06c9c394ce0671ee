/*
 * Freezes the first-person controller while the faucet's animActive is true. It zeroes the X look
 * range, narrows Y to -20..0 and sets walk, run and jump speeds to 0. Otherwise it restores an
 * unlimited X range, Y of -30..90, walk 8 and run 12.
 */
using UnityEngine;

namespace UnitySampleAssets.Characters.FirstPerson
{
	public class LockCamera : MonoBehaviour
	{

		private FirstPersonController FPC;
		private Faucet faucet;
		
		void Awake(){
			
			faucet = GameObject.FindGameObjectWithTag ("PrepareForWashingYourHands").GetComponent <Faucet> ();
			FPC = GetComponent <FirstPersonController> ();
		}
		
		// Use this for initialization
		void Start () {
			
		}

		void Update(){

			if (faucet.animActive) {
				FPC._mouseLook.MinimumX = 0;
				FPC._mouseLook.MaximumX = 0;
				FPC._mouseLook.MinimumY = -20;
				FPC._mouseLook.MaximumY = 0;
				FPC.walkSpeed = 0;
				FPC.runSpeed = 0;
				FPC.jumpSpeed = 0;
			}

			// Both branches run every frame and overwrite any values set on FirstPersonController.
			// Jump speed is 0 in either case.
			if (!faucet.animActive) {
				FPC._mouseLook.MinimumX = float.NegativeInfinity;
				FPC._mouseLook.MaximumX = float.PositiveInfinity;
				FPC._mouseLook.MinimumY = -30;
				FPC._mouseLook.MaximumY = 90;
				FPC.walkSpeed = 8;
				FPC.runSpeed = 12;
				FPC.jumpSpeed = 0;
			}
		}
	}
}
