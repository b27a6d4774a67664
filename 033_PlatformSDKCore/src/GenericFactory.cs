/*
 * Covariant factory interface whose single method returns a T.
 */
namespace PlatformSDK.Core
{
	public interface GenericFactory<out T>
	{
		T GetInstance();
	}
}
