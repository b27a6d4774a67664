namespace PlatformSDK.Droid.ActivityArgs
{
	/// <summary>
	/// A model with public setters, so it can travel between screens as JSON (ActivityArgs) and be
	/// read back into a new instance.
	/// </summary>
	public interface IMutableModel
	{
	}
}
