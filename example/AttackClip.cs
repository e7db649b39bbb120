// The host's part: the hero's attack and full-attack clips swing its attack area into reach for a moment.
using UnityEngine;

public class AttackClip : MonoBehaviour {

	public Transform area;

	void Update () {
		Animator animator = GetComponent<Animator> ();
		area.localPosition = new Vector3 ();
		if (animator.trigger == "attack" || animator.trigger == "full_attack")
		{
			area.localPosition = new Vector3 (0f, 0.9f, 0f);
			area.localScale = new Vector3 (1f, 1f, 1f);
			animator.trigger = null;
		}
	}
}
