

public class Shop_HideShow
{
	public static bool open = false;
}
