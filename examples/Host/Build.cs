using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Builds the objects a scene or a prefab would hold, with the names the scripts look up; art
	/// is a blank placeholder. Each button gets a slot of its own on the screen, so a tap at its
	/// centre hits it alone.
	/// </summary>
	public static class Build
	{
		static int mSlot;

		/// <summary>Starts the slot count of a new scene.</summary>
		public static void NewScene() { mSlot = 0; }

		/// <summary>A named object under a parent.</summary>
		public static GameObject Obj(string name, Transform parent = null)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			return go;
		}

		/// <summary>A named object with a component.</summary>
		public static T Obj<T>(string name, Transform parent = null) where T : Component
		{
			return Obj(name, parent).AddComponent<T>();
		}

		/// <summary>A blank image.</summary>
		public static Texture2D Art(string name) { return new Texture2D { name = name }; }

		/// <summary>A silent sound.</summary>
		public static AudioClip Sound(string name) { return new AudioClip { name = name }; }

		/// <summary>A GUI image at the next free slot of the screen.</summary>
		public static GUITexture Image(string name, Transform parent)
		{
			GUITexture t = Obj<GUITexture>(name, parent);
			int slot = mSlot++;
			t.transform.localPosition = new Vector3(0.0125f + (slot % 40) * 0.025f, 0.0125f + (slot / 40 % 40) * 0.025f, 0);
			t.transform.localScale = new Vector3(0.02f, 0.02f, 1);
			t.texture = Art(name);
			return t;
		}

		/// <summary>A tappable button.</summary>
		public static GameObject Button(string name, Transform parent)
		{
			GameObject go = Image(name, parent).gameObject;
			go.AddComponent<GUIItemButton>();
			return go;
		}

		/// <summary>A GUI text.</summary>
		public static GUIText Text(string name, Transform parent) { return Obj<GUIText>(name, parent); }

		/// <summary>A screen prefab with its script and buttons, added to the screens of a manager.</summary>
		public static T Screen<T>(ScreenManager manager, string name, params string[] buttons) where T : Component
		{
			GameObject root = Obj(name);
			T script = root.AddComponent<T>();
			foreach (string b in buttons) Button(b, root.transform);
			Host.Prefab(root);
			List<GameObject> screens = new List<GameObject>(manager._Screens ?? new GameObject[0]);
			screens.Add(root);
			manager._Screens = screens.ToArray();
			return script;
		}

		/// <summary>Sets an inspector field of a script, the private ([SerializeField]) ones too.</summary>
		public static void Set(object script, string field, object value)
		{
			script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(script, value);
		}

		/// <summary>A child of an object by name, at any depth.</summary>
		public static GameObject Child(GameObject root, string name)
		{
			foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
				if (t.name == name) return t.gameObject;
			return null;
		}

		/// <summary>Taps the centre of an active, settled screen's item by name.</summary>
		public static void Tap(string itemName)
		{
			foreach (GUIItem item in UnityEngine.Object.FindObjectsOfType<GUIItem>())
			{
				GUITexture t = item.GetComponent<GUITexture>();
				if (item.name != itemName || !t.isActiveAndEnabled) continue;
				Tap(t);
				return;
			}
			throw new InvalidOperationException("no active item " + itemName);
		}

		/// <summary>Taps the centre of a GUI image.</summary>
		public static void Tap(GUITexture image)
		{
			Rect r = image.GetScreenRect();
			Host.Tap(new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0));
		}
	}
}
