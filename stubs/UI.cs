// Stand-in for the game engine's UI, event and ads modules: the members the scripts use, nothing drawn.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite overrideSprite;
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}
}

namespace UnityEngine.Advertisements {

	// Nothing of the ads module is called; this type only lets its using lines compile.
	public static class Advertisement {
	}
}
