// Stand-in for the Unity engine, written from this project's calls: the UI parts and the pointer
// events the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
		/// <summary>Images have no size here, so there is nothing to fit.</summary>
		public void SetNativeSize() { }
	}

	public class Scrollbar : Behaviour {
		public float value;
	}

	public class Slider : Behaviour {
		public float value;
	}

	public class Button : Behaviour {
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			readonly List<Action> calls = new List<Action>();
			public void AddListener(Action call) => calls.Add(call);
			public void Invoke() => calls.ForEach(call => call());
		}
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData { }

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp(PointerEventData eventData);
	}
}
