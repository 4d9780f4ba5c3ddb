// Stand-in for Unity UI (UnityEngine.UI) and its events (UnityEngine.Events): the controls keep
// their state, and setting a toggle or slider to a new value fires its event.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { calls.Add(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in calls.ToArray()) call(arg0); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1f;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class ToggleGroup : Behaviour { }

	public class Toggle : Selectable
	{
		public ToggleGroup group;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
		bool on;

		// Turning a toggle on turns the others of its group off first.
		public bool isOn
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (value && group != null)
					foreach (Toggle t in Engine.All<Toggle>())
						if (t != this && t.group == group) t.isOn = false;
				onValueChanged.Invoke(value);
			}
		}
	}

	public class Slider : Selectable
	{
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();
		float current;

		public float value
		{
			get { return current; }
			set
			{
				if (current == value) return;
				current = value;
				onValueChanged.Invoke(value);
			}
		}
	}
}
