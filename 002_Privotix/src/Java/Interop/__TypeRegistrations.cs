/*
 * Registers Java-to-managed package mappings with the type manager; both arrays here are empty, so
 * no packages get registered. Lookup turns a Java type name into a managed Type through a mapping
 * table.
 */
using System;

using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public __TypeRegistrations ()
		{
		}

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[]{
					},
					new global::System.Converter <string, global::System.Type> [] {
					});
		}

		private static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var type = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			// When the table has no entry for the Java type, null is returned at once rather than
			// passing null to Type.GetType.
			if (type == null)
				return null;
			return global::System.Type.GetType (type);
		}
	}
}
