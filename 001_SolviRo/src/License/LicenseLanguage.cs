/*
 * License text languages: English (0) and German (1).
 */
namespace SolviRo.License
{
	public enum LicenseLanguage
	{
		English,
		German
	}
}
