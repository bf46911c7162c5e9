/*
 * Scrolls a texture on one of this renderer's materials by adding Speed times frame time to its
 * offset each frame. The % 1 keeps each offset between -1 and 1. Nothing happens when the material
 * index is out of range.
 */
using UnityEngine;

public class UVScroller : MonoBehaviour
{
	public int TargetMaterialIndex = 0;
	public Vector2 Speed = Vector2.zero;
	public string TexName;

	Vector2 _cord;

	float _x;
	float _y;
	// Use this for initialization
	void Start()
	{
		_cord = Vector3.zero;
	}

	// Update is called once per frame
	void Update()
	{
		if (renderer.materials != null && renderer.materials.Length > TargetMaterialIndex)
		{
			_x += Time.deltaTime * Speed.x;
			_y += Time.deltaTime * Speed.y;
			_x %= 1.0F;
			_y %= 1.0F;

			_cord.x = _x;
			_cord.y = _y;
			Material m = renderer.materials[TargetMaterialIndex];
			m.SetTextureOffset(TexName, new Vector2(_x, _y));
		}
	}
}
