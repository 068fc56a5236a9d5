// Stand-in for the Unity UI: Text, Image and Slider keep what is set on them; nothing is drawn.
using System;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Color color = new Color (1, 1, 1, 1);
	}

	/// <summary>
	/// value is kept between minValue and maxValue.
	/// </summary>
	public class Slider : Behaviour {
		float min, max = 1f, current;

		public float minValue { get { return min; } set { min = value; this.value = current; } }
		public float maxValue { get { return max; } set { max = value; this.value = current; } }
		public float value { get { return current; } set { current = Math.Clamp (value, min, Math.Max (min, max)); } }
	}
}
