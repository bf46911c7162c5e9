/*
 * Holds drag-rotation settings: an on flag, a speed and rotation bounds, with no behaviour.
 */
using UnityEngine;

public class DragRotConfig : MonoBehaviour
{
	public bool IsRot = false;
	public float RotSpeed;
	public float MaxRot;
	public float MinRot;
}
