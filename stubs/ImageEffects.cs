// Stand-ins for the camera's image effects that ComponentQuality switches by name: outside code, empty.
using UnityEngine;

public class FastBloom : MonoBehaviour
{
}

public class GlobalFog : MonoBehaviour
{
}

namespace Glow11
{
	public class Glow11 : MonoBehaviour
	{
	}
}
