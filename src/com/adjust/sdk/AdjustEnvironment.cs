/*
 * Sandbox is 0 and the type's default value; Production is 1.
 */
namespace com.adjust.sdk
{
	public enum AdjustEnvironment
	{
		Sandbox,
		Production
	}
}
