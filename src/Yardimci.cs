/// <summary>
/// Which mode the player picked a level in. The level selects set these and level_secimi reads
/// them.
/// </summary>
public static class Yardimci {

	public static bool Checkpoint;
	public static bool Parking;
	public static bool Carrier;
}
