// A stand-in for the sample assets' FirstPersonController: only the fields that LockCamera sets,
// with no movement or look of its own.
using UnityEngine;

namespace UnitySampleAssets.Characters.FirstPerson
{
	public class FirstPersonController : MonoBehaviour
	{
		public float walkSpeed;
		public float runSpeed;
		public float jumpSpeed;
		public MouseLook _mouseLook = new MouseLook ();
	}

	public class MouseLook
	{
		public float MinimumX;
		public float MaximumX;
		public float MinimumY;
		public float MaximumY;
	}
}
