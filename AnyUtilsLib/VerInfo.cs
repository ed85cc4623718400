/*
 * Reads a file's version resource and last-write time once and keeps them in static fields. The
 * read-only properties only expose those fields, so they stay null until Initialize has run.
 */
using System;

namespace AnyUtilsLib
{
public static class VerInfo
{
	private static string version;
	private static string name;
	private static string nameVersion;
	private static string copyright;
	private static string date;
	private static string company;

	public static string Version    { get { return version;     } }
	public static string Name       { get { return name;        } }
	public static string NameVersion{ get { return nameVersion; } }
	public static string Copyright  { get { return copyright;   } }
	public static string Date       { get { return date;        } }
	public static string Company    { get { return company;     } }

	/// <summary>
	/// Calling it again overwrites all six values with those of the new file.
	/// </summary>
	public static void Initialize(string filename)
	{
		//https://stackoverflow.com/questions/12401113/get-file-version-c-sharp/12401154
		System.Diagnostics.FileVersionInfo fvi 
			= System.Diagnostics.FileVersionInfo.GetVersionInfo(filename);

		name		= fvi.ProductName;
		version		= fvi.ProductVersion;
		// A null product name or version concatenates as empty text.
		nameVersion	= name + " " + version;
		copyright	= fvi.LegalCopyright;
		company		= fvi.CompanyName;

		//https://stackoverflow.com/questions/22467260/get-dll-metadata-using-reflection
		System.IO.FileInfo fi = new System.IO.FileInfo(filename);
		DateTime dateTime = fi.LastWriteTime;

		// The file's local last-write time, cut to its date, is formatted with the current
		// culture's short date pattern.
		date = dateTime.Date.ToShortDateString();
	}
}  // static class VerInfo
} // namespace AnyUtilsLib
