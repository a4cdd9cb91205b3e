// Stand-in for the Android in-app billing plugin. The billing service is not rebuilt: init only
// records that billing was started. There is no purchase API and no purchase ever completes,
// so the game always sees the player as unpaid.
public static class GoogleIAB
{
	public static bool initialized;
	public static string publicKey;

	public static void init(string publicKey)
	{
		initialized = true;
		GoogleIAB.publicKey = publicKey;
	}
}
