// Stand-in for the Unity engine's Transform: a place that follows its parent.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		internal List<Transform> children = new List<Transform> ();

		public Transform parent { get; private set; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
		}

		// Keeps the local position, rotation and scale under the new parent.
		public void SetParent (Transform parent)
		{
			this.parent = parent;
			parent.children.Add (this);
		}

		// Moves along the object's own axes.
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		// Inactive children too.
		public Transform FindChild (string name)
		{
			return children.Find (child => child.gameObject.name == name);
		}
	}
}
