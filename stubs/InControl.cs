// Stand-in for the InControl gamepad plug-in: one device whose controls the start and the tests
// set; MenuWasPressed is set for the one frame in which Menu was pressed.
namespace InControl {
	public static class InputManager {
		public static InputDevice ActiveDevice = new InputDevice ();
	}

	public class InputDevice {
		public bool Action1;
		public bool Action3;
		public bool MenuWasPressed;
		public float LeftStickX;
		public float LeftStickY;
		public TwoAxisInputControl RightStick = new TwoAxisInputControl ();
	}

	public class TwoAxisInputControl {
		public float X;
		public float Y;
	}
}
