// Stand-in for Unity UI (UnityEngine.UI): texts, images and buttons as plain values. Nothing is drawn.
using System;

namespace UnityEngine.UI {

	public class CanvasRenderer {
		internal float alpha = 1;

		public float GetAlpha () {
			return alpha;
		}
	}

	public class Graphic : MonoBehaviour {
		public Color color = new Color (1, 1, 1);
		public CanvasRenderer canvasRenderer = new CanvasRenderer ();
		float fadeTo = 1, fadeSpeed;

		/// <summary>The alpha moves to the target over duration seconds; a new call starts again from where it is.</summary>
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) {
			fadeTo = alpha;
			fadeSpeed = Math.Abs (canvasRenderer.alpha - alpha) / duration;
		}

		void Update () {
			float step = fadeSpeed * Time.deltaTime;
			canvasRenderer.alpha = Math.Abs (fadeTo - canvasRenderer.alpha) <= step ? fadeTo : canvasRenderer.alpha + Math.Sign (fadeTo - canvasRenderer.alpha) * step;
		}
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public struct ColorBlock {
		public Color disabledColor;
	}

	public class Button : Behaviour {
		public bool interactable = true;
		public ColorBlock colors = new ColorBlock { disabledColor = new Color (0.78f, 0.78f, 0.78f, 0.5f) };
	}
}
