using System;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;
namespace Java.Interop {
	class __TypeRegistrations {
		//Scanning all packages to be registered can take a long time. Deferring this until required. Launch performance.
		static string[] package_io_galvifen_vitamio_mappings;
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{"io/galvifen/vitamio"}, new Converter<string, Type> [] {lookup_io_galvifen_vitamio_package});
		}
		/// <summary>
		/// Null means no managed type: either the Java name has no entry, or Type.GetType cannot
		/// resolve the mapped name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}
		//Start members for: io.galvifen.vitamio
		static Type lookup_io_galvifen_vitamio_package (string klass)
		{
			// Each entry pairs a Java class name with its managed type, separated by a colon.
			if (package_io_galvifen_vitamio_mappings == null)
				package_io_galvifen_vitamio_mappings = new string[]{
				"io/galvifen/vitamio/MediaPlayer$EventHandler:IO.Galvifen.Vitamio.MediaPlayer/MediaPlayerEventHandler",
			};
			return Lookup (package_io_galvifen_vitamio_mappings, klass);
		}
	}
}
