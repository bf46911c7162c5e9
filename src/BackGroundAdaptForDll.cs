/*
 * Declares a component that only holds an integer type setting, m_Type, which defaults to 0.
 */
using UnityEngine;

public class BackGroundAdaptForDll : MonoBehaviour
{
	void Awake()
	{
	}

	public  int m_Type =0;

}
