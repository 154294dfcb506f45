/*
 * Builds a flat mesh from a row of vertex pairs, as a strip of quads with two triangles each. Both
 * SetShape overloads fill the same arrays (white colours, normals facing negative Z, every UV at
 * the texture centre) and differ only in taking vertices from a brick shape or from a list. Init
 * must run first to fetch the MeshFilter, and OnDestroy calls DestroyMesh on it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBrickBody : MonoBehaviour {

    MeshFilter _MeshFilter;

    public void Init()
    {
        _MeshFilter = GetComponent<MeshFilter>();
    }

    public void SetShape(CBrick.CBrickShape brickShape)
    {
        Mesh mesh = _MeshFilter.GetMeshForEdit();

        Vector3[]  newVertices = new Vector3[brickShape._Vertices.Length];

        for(int x = 0;x < brickShape._Vertices.Length;x++)
        {
            newVertices[x] = brickShape._Vertices[x];
        }

        mesh.vertices = newVertices;
        Color[] newColors = new Color[newVertices.Length];
        for(int x = 0;x < newColors.Length;x++)
            newColors[x] = Color.white;
        mesh.colors = newColors;

        // Each pair after the first adds one quad of six indices, so n vertices give (n-2)/2
        // quads, which is (n-2)*3 indices. For example, 6 vertices give 12 indices.
        int triangleTableCount = ((newVertices.Length - 2) * 3);
        int[] newTriangles = new int[triangleTableCount];

        // Steps over pair starts, so vertices x and x+1 form one pair and x+2 and x+3 the next.
        // With an odd count the last step writes past the table, so callers need an even count.
        // With two vertices the loop never runs and the mesh has no triangles.
        for(int x = 0;x < newVertices.Length - 2;x+=2)
        {
            newTriangles[x * 3] = x;
            newTriangles[x * 3 + 1] = x + 2;
            newTriangles[x * 3 + 2] = x + 1;
            
            newTriangles[x * 3 + 3] = x + 1;
            newTriangles[x * 3 + 4] = x + 2;
            newTriangles[x * 3 + 5] = x + 3;
        }

        mesh.triangles = newTriangles;

        Vector3[] newNormals = new Vector3[newVertices.Length];

        for(int x = 0;x < newNormals.Length;x++)
        {
            newNormals[x] = -Vector3.forward;
        }

        mesh.normals = newNormals;

        Vector2[] newUvs = new Vector2[newVertices.Length];

        for(int x = 0;x < newUvs.Length;x++)
        {
            // Every vertex shares the same texture point, so the whole body shows one uniform
            // texture colour.
            newUvs[x] = new Vector2(0.5f,0.5f);
        }

        mesh.uv = newUvs;

        _MeshFilter.mesh = mesh;
    }

    /// <summary>
    /// Same construction as the brick-shape overload, with vertices read from a list.
    /// </summary>
    public void SetShape(List<Vector3> shapeVertices)
    {
        Mesh mesh = _MeshFilter.GetMeshForEdit();
        
        Vector3[]  newVertices = new Vector3[shapeVertices.Count];
        
        for(int x = 0;x < newVertices.Length;x++)
        {
            newVertices[x] = shapeVertices[x];
        }
        
        mesh.vertices = newVertices;
        Color[] newColors = new Color[newVertices.Length];
        for(int x = 0;x < newColors.Length;x++)
            newColors[x] = Color.white;
        mesh.colors = newColors;
        
        int triangleTableCount = ((newVertices.Length - 2) * 3);
        int[] newTriangles = new int[triangleTableCount];
        
        for(int x = 0;x < newVertices.Length - 2;x+=2)
        {
            newTriangles[x * 3] = x;
            newTriangles[x * 3 + 1] = x + 2;
            newTriangles[x * 3 + 2] = x + 1;
            
            newTriangles[x * 3 + 3] = x + 1;
            newTriangles[x * 3 + 4] = x + 2;
            newTriangles[x * 3 + 5] = x + 3;
        }
        
        mesh.triangles = newTriangles;
        
        Vector3[] newNormals = new Vector3[newVertices.Length];
        
        for(int x = 0;x < newNormals.Length;x++)
            newNormals[x] = -Vector3.forward;
        
        mesh.normals = newNormals;
        
        Vector2[] newUvs = new Vector2[newVertices.Length];
        
        for(int x = 0;x < newUvs.Length;x++)
            newUvs[x] = new Vector2(0.5f,0.5f);
        
        mesh.uv = newUvs;
        
        _MeshFilter.mesh = mesh;
    }

    public void OnDestroy()
    {
        _MeshFilter.DestroyMesh();
    }
}
