// Stand-in for the iTween tween library: each tween is a component on its target, moving,
// turning or scaling it evenly over the given seconds of frames.
using UnityEngine;

public class iTween : MonoBehaviour
{
	char kind;
	Vector3 amount, from;
	float time, done;

	public static void MoveBy(GameObject target, Vector3 amount, float time) => Add(target, 'm', amount, time);
	public static void MoveAdd(GameObject target, Vector3 amount, float time) => Add(target, 'm', amount, time);
	public static void RotateAdd(GameObject target, Vector3 amount, float time) => Add(target, 'r', amount, time);
	public static void ScaleTo(GameObject target, Vector3 scale, float time) => Add(target, 's', scale, time);

	static void Add(GameObject target, char kind, Vector3 amount, float time)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.amount = amount;
		tween.time = time;
		tween.from = target.transform.localScale;
	}

	void Update()
	{
		float step = Mathf.Clamp(Time.deltaTime, 0, time - done);
		done += step;
		float part = time > 0 ? step / time : 1;
		if (kind == 'm') transform.position += amount * part;
		if (kind == 'r') transform.Rotate(amount * part);
		if (kind == 's') transform.localScale = from + (amount - from) * (time > 0 ? done / time : 1);
		if (done >= time - 1e-5f) Destroy(this);
	}
}
