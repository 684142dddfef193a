using UnityEngine;

/// <summary>
/// A water surface: a row of points across its width. A splash pushes the point nearest it; each
/// physics step every point springs back toward rest, with damping, and passes part of its
/// displacement to its neighbours.
/// </summary>
public class Water : MonoBehaviour
{
	public float[] heights;
	private float[] speeds;
	public int pointCount = 20;
	public float spring = 0.02f;
	public float damping = 0.04f;
	public float spread = 0.05f;

	private void Awake()
	{
		heights = new float[pointCount];
		speeds = new float[pointCount];
	}

	public void Splash(float x, float force)
	{
		float width = transform.lossyScale.x;
		float left = transform.position.x - width / 2f;
		int index = (int)System.Math.Round((x - left) / width * (pointCount - 1));
		index = System.Math.Max(0, System.Math.Min(pointCount - 1, index));
		speeds[index] += force;
	}

	private void FixedUpdate()
	{
		for (int i = 0; i < pointCount; i++)
		{
			speeds[i] += -spring * heights[i] - damping * speeds[i];
			heights[i] += speeds[i];
		}
		float[] deltas = new float[pointCount];
		for (int i = 0; i < pointCount; i++)
		{
			if (i > 0)
				deltas[i - 1] += spread * (heights[i] - heights[i - 1]);
			if (i < pointCount - 1)
				deltas[i + 1] += spread * (heights[i] - heights[i + 1]);
		}
		for (int i = 0; i < pointCount; i++)
		{
			speeds[i] += deltas[i];
			heights[i] += deltas[i];
		}
	}
}
