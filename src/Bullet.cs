using UnityEngine;

/// <summary>
/// A shot: it flies along Direction, removes itself after a short flight, and when it hits a Unit
/// other than its Parent. Parent marks the shooter, so the shooter's own checks let it pass.
/// </summary>
public class Bullet : MonoBehaviour
{
	private GameObject parent;
	public GameObject Parent
	{
		get { return parent; }
		set { parent = value; }
	}
	private Vector3 direction;
	public Vector3 Direction
	{
		set { direction = value; }
	}
	private float speed = 10.0f;

	private void Start()
	{
		Destroy(gameObject, 1.0f);
	}

	private void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, transform.position + direction, speed * Time.deltaTime);
	}

	private void OnTriggerEnter2D(Collider2D collider)
	{
		Unit unit = collider.GetComponent<Unit>();
		if (unit && unit.gameObject != parent)
		{
			Destroy(gameObject);
		}
	}
}
