/// <summary>
/// Holds a shared flag, isBikePhotonAdded, which starts false.
/// </summary>
public static class MultiPlayerManager_Btm {
	public static bool isBikePhotonAdded;
}
