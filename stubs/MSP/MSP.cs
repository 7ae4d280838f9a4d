// Stand-in for the touch FPS controller kit's control settings (outside code, not the kit
// itself): only what the game's scripts read and write.
using UnityEngine;

public class MSP
{
	/// <summary>Set by the kit's pause button; here the host sets it as that button would.</summary>
	public bool PauseStatus;
	/// <summary>Null unless the kit's gyro control is on.</summary>
	public Gyroscope Gyro;
}
