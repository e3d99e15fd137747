/*
 * Checks the mesh helpers on a unit quad: pivot moves, rotation, mirroring, baking scale, merging
 * two objects into one mesh, and light rays drawn from a mesh. It then checks the material
 * helpers' texture scale and UV nesting, and the masked shader's rotation, which is read after a
 * frame. Each expected vertex follows from the quad's corners through the steps before it.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class MeshTests {
	/// <summary>
	/// Builds a unit quad with UVs equal to its corners and two triangles, indices 0-2-1 and 2-3-1.
	/// </summary>
	static Mesh Quad(GameObject go) {
		Mesh mesh = go.AddComponent<MeshFilter>().mesh;
		go.AddComponent<MeshRenderer>();
		mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 1, 0) };
		mesh.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
		mesh.triangles = new[] { 0, 2, 1, 2, 3, 1 };
		return mesh;
	}

	[Fact]
	public void MeshesAreMovedBakedCombinedAndLitAndMaterialsTakeTheirValues() {
		EngineHost.Reset();
		var card = new GameObject("card");
		Mesh mesh = Quad(card);
		// The pivot (0.5, 0.5) puts vertex 0 at (-0.5, -0.5). Rotating 90° about the origin maps
		// (x, y) to (-y, x), giving (0.5, -0.5).
		ModifyMesh.ChangePivotPoint(mesh, new Vector3(0.5f, 0.5f, 0));
		ModifyMesh.RotateAround(mesh, Vector3.zero, Quaternion.Euler(0, 0, 90));
		BitmapTextTests.Near(new Vector3(0.5f, -0.5f, 0), mesh.vertices[0]);
		// Mirroring negates x, giving (-0.5, -0.5), and swaps the last two indices of each
		// triangle.
		ModifyMesh.FlipHorizontal(mesh);
		BitmapTextTests.Near(new Vector3(-0.5f, -0.5f, 0), mesh.vertices[0]);
		Assert.Equal(new[] { 0, 1, 2, 2, 1, 3 }, mesh.triangles);
		card.transform.localScale = new Vector3(2, 3, 1);
		// The scale (2, 3) is baked into the vertices, so (-0.5, -0.5) becomes (-1, -1.5) and the
		// transform's scale goes back to one.
		ModifyMesh.FreezeScale(card.transform);
		BitmapTextTests.Near(new Vector3(-1, -1.5f, 0), mesh.vertices[0]);
		Assert.Equal(Vector3.one, card.transform.localScale);

		// Two quads drawn as one mesh, placed by their objects.
		var left = new GameObject("left");
		Quad(left);
		var right = new GameObject("right");
		Quad(right);
		right.transform.position = new Vector3(5, 0, 0);
		// The merged mesh has 4 + 4 vertices. The right quad's corner (1, 1) moved by 5 lands at
		// (6, 1), and its triangle indices are offset by 4.
		var both = new DisplayMeshes(new[] { left.transform, right.transform }, new Material(Shader.Find("Unlit")));
		Assert.Equal(8, both.mesh.vertices.Length);
		BitmapTextTests.Near(new Vector3(6, 1, 0), both.mesh.vertices[7]);
		Assert.Equal(new[] { 4, 6, 5, 6, 7, 5 }, both.mesh.triangles[6..]);

		// Rays from the right quad, 2 long, away from a light at the origin, fading.
		var rays = new VolumetricLightEffectControlV2(new[] { both.myMeshes[1] }, new Material(Shader.Find("Additive")), new GameObject("light").transform);
		rays.lightLength = 2;
		rays.Update();
		Vector3[] ray = rays.displayMeshes.mesh.vertices;
		BitmapTextTests.Near(new Vector3(7, 0, 0), ray[4]);
		Assert.Equal(0f, rays.displayMeshes.mesh.colors[4].a);
		// Lowering the alpha by 0.25 leaves the near vertices at 0.75.
		rays.ChangeDeltaAlpha(-0.25f);
		Assert.Equal(0.75f, rays.displayMeshes.mesh.colors[0].a);

		var picture = new GameObject("picture").AddComponent<MeshRenderer>();
		picture.material.mainTexture = new Texture2D(512, 256);
		// The texture scale is the shown size over the texture size: 384 / 512 = 0.75 and 192 /
		// 256 = 0.75.
		MaterialLib.SetMaterialScale(picture, 384, 192);
		Assert.Equal(new Vector2(0.75f, 0.75f), picture.material.mainTextureScale);
		var icon = new Float4(0.5f, 0, 1, 0.5f);
		// Nested into the rectangle from 0.5 to 1, x 0.5 becomes 0.5 + 0.5 × 0.5 = 0.75, and w 0.5
		// also becomes 0.75.
		MaterialLib.GetUVWithinUV(icon, new Float4(0.5f, 0.5f, 1, 1));
		Assert.Equal(0.75f, icon.x);
		Assert.Equal(0.75f, icon.w);

		var masked = new GameObject("masked").AddComponent<RotateMaskedShader>();
		var maskMat = new Material(Shader.Find("Masked"));
		masked.Init(maskMat);
		masked.transform.rotation = Quaternion.Euler(0, 0, 90);
		Program.Run(0.1f);
		// A 90° object rotation reaches the material's _Rotation as π/2 radians after a frame.
		Assert.Equal(Mathf.PI / 2, maskMat.GetFloat("_Rotation"), 3);
	}
}
