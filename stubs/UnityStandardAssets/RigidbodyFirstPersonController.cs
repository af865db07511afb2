// Stand-in for Unity's Standard Assets first-person controller, not its physics: it holds the
// mouse settings and the stopMove lock that the scripts set, and a Space press while movement is
// free makes Jumping true from the next frame until it lands a fixed time later.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class MouseLook
	{
		public float XSensitivity = 2f;
		public float YSensitivity = 2f;
	}

	public class RigidbodyFirstPersonController : MonoBehaviour
	{
		public class MovementSettings { }

		/// <summary>Seconds from leaving the ground to landing.</summary>
		public const float jumpTime = 0.8f;
		public MouseLook mouseLook = new MouseLook();
		public bool stopMove;
		bool jumpPressed;
		double landsAt = -1;

		public bool Jumping => Engine.time < landsAt;

		void Update()
		{
			if (jumpPressed) landsAt = Engine.time + jumpTime;
			jumpPressed = Input.GetKeyDown(KeyCode.Space) && !stopMove && !Jumping;
		}
	}
}
