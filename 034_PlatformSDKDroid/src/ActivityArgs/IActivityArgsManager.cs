/*
 * Contract for storing a typed argument and reading it back by type.
 */
namespace PlatformSDK.Droid.ActivityArgs
{
	public interface IActivityArgsManager
	{
		void SetArgument<T>(T argument);

		T GetArgument<T>();
	}
}
