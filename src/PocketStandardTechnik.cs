/*
 * Holds the shared settings object, which stays null until something assigns it.
 */
namespace PocketStandard
{
	public static class PocketStandardTechnik
	{
		public static PocketStandardTechnikSettings Settings;

        static PocketStandardTechnik()
        {
		}
	}
}
