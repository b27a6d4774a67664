/*
 * Reads embedded resources from an assembly by matching the end of the manifest name. ReadLines
 * streams text lines lazily on top of GetFileStream.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PlatformSDK.Core.Extensions;

public static class AssemblyEx
{
	public static IEnumerable<string> ReadLines(this Assembly assembly, string fileName)
	{
		// The iterator runs lazily: the stream opens on the first MoveNext and is disposed when
		// enumeration ends. A missing resource gives an empty sequence.
		using var stream = GetFileStream(assembly, fileName);
		if (stream == null)
		{
			yield break;
		}

		using var reader = new StreamReader(stream);
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			yield return line;
		}
	}

	public static Stream GetFileStream(this Assembly assembly, string fileName)
	{
		// The first name ending in fileName wins, so "a.txt" also matches "data.a.txt" or
		// "bla.txt".
		var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(fileName));
		if (string.IsNullOrEmpty(resourceName))
		{
			return null;
		}

		return assembly.GetManifestResourceStream(resourceName);
	}
}
