/// <summary>
/// Holds a shared allcarsunlocked flag, which starts false.
/// </summary>
public static class StorePageScript {
	public static bool allcarsunlocked;
}
