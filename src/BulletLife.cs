using UnityEngine;

/// <summary>
/// A monster's shot: a Bullet that takes the colour of its shooter.
/// </summary>
public class BulletLife : Bullet
{
	public Color Color
	{
		set { GetComponent<SpriteRenderer>().color = value; }
	}
}
