using UnityEngine;

public static class CUtils
{
	public static Vector3 WithX(this Vector3 vector, float x)
	{
		return new Vector3(x, vector.y, vector.z);
	}

	public static Vector3 WithY(this Vector3 vector, float y)
	{
		return new Vector3(vector.x, y, vector.z);
	}

	public static Vector3 WithZ(this Vector3 vector, float z)
	{
		return new Vector3(vector.x, vector.y, z);
	}

	public static Color WithAlpha(this Color color, float alpha)
	{
		return new Color(color.r, color.g, color.b, alpha);
	}

	/// <summary>
	/// The filter's own mesh, cleared so it can be rebuilt in place, or a new one when it has none.
	/// </summary>
	public static Mesh GetMeshForEdit(this MeshFilter meshFilter)
	{
		Mesh mesh = meshFilter.mesh;

		if (mesh == null)
		{
			return new Mesh();
		}

		mesh.Clear();
		return mesh;
	}

	public static void DestroyMesh(this MeshFilter meshFilter)
	{
		Object.Destroy(meshFilter.mesh);
		meshFilter.mesh = null;
	}

	/// <summary>
	/// Advances progress by the frame's share of period, clamped to 0..1; a negative period runs
	/// it back toward 0.
	/// </summary>
	public static float UpdateProgress(float progress, float period)
	{
		return Mathf.Clamp01(progress + Time.deltaTime / period);
	}
}
