// Stand-in for the touch FPS controller kit's player controller (outside code, not the kit
// itself): the component the game pauses by turning it off, holding the kit's settings.
using UnityEngine;

public class MSPFps_JS : MonoBehaviour
{
	public MSP MSPControl = new MSP();
}
