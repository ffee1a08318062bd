// Stand-in for Unity's UnityEngine.UI and UnityEngine.EventSystems, written for this game with the
// members its scripts call. No registry serves Unity.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text { get; set; }
	}

	public class Image : Behaviour {
		public Sprite overrideSprite { get; set; }
	}

	// The image that a button shows is the Image on its own object.
	public class Button : Behaviour {
		public Image image {
			get { return GetComponent<Image>(); }
		}
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
		public int pointerId { get; set; }
	}

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp(PointerEventData eventData);
	}
}
