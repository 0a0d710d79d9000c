/// <summary>
/// Holds the selected vehicle name, which is "Car1" until something sets it.
/// </summary>
public static class Instantiateplayervehilce {
	public static string Selectedvehiclename = "Car1";
}
