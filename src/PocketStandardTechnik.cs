/*
 * Holds the shared settings object, which stays null until something assigns it.
 */
namespace PocketStandard
{
	using ACS.Package;
	using ACS;
	using ACS.Classes;

	public static class PocketStandardTechnik
	{
		public static PocketStandardTechnikSettings Settings;

        static PocketStandardTechnik()
        {
		}
	}
}
