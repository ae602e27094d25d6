

/// <summary>
/// Game-wide settings: the options screen, the shop list's height and the device's aspect
/// coefficient (0 until set).
/// </summary>
public class GameEngine
{
	public static bool OPTIONS_OPENED = false;
	public static float vyska_itemov_shopu = 0;
	public static float POMER_STRAN_ZARIADENI_KOEFICIENT = 0;
}
