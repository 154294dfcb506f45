using UnityEngine;
using System;

public class CBrick
{
	/// <summary>
	/// A brick's outline as a strip of vertex pairs, which CBrickBody.SetShape builds into a mesh.
	/// </summary>
	[Serializable]
	public class CBrickShape
	{
		public Vector3[] _Vertices;
	}
}
