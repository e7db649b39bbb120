// Stand-in for the Unity engine's Object: what a scene holds, made, found and destroyed.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj, float t = 0f)
		{
			Engine.destroys.Add (((GameObject) obj, Time.time + t));
		}

		// Copies the object with its children and components; references inside the copy point at the copy.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<object, object> copies = new Dictionary<object, object> ();
			GameObject copy = Copy ((GameObject) original, copies);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (Component component in copies.Values.OfType<MonoBehaviour> ())
			{
				for (System.Type type = component.GetType (); type != typeof (Object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue (component);
						if (value != null && copies.TryGetValue (value, out object target))
						{
							field.SetValue (component, target);
						}
					}
				}
			}
			return copy;
		}

		static GameObject Copy (GameObject original, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag, layer = original.layer };
			copy.SetActive (original.activeSelf);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components.Skip (1))
			{
				Component clone = (Component) component.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
				{
					behaviour.started = false;
				}
				copy.components.Add (clone);
				copies[component] = clone;
			}
			foreach (Transform child in original.transform.children)
			{
				Copy (child.gameObject, copies).transform.SetParent (copy.transform);
			}
			return copy;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return Engine.Active<T> ().FirstOrDefault ();
		}
	}
}
