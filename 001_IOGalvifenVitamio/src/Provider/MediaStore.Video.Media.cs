/*
 * Describes a Java video table for C#. ContentType and ContentUri identify it for content queries,
 * while the protected constants carry the SQL for the videos table and its two triggers. The
 * schema makes _id the integer primary key and requires _data, _directory and _directory_name,
 * while available_size and hidden default to 0. The cleanup trigger fires after a row is deleted
 * and removes both the file in old._data and a sibling with '.ssi' appended, so deleting a row
 * whose _data is clip.mp4 removes clip.mp4 and clip.mp4.ssi. The update trigger fires only when
 * _data changes and removes just the old '.ssi' file. Both triggers call _DELETE_FILE, which
 * SQLite does not supply, so the connection must register it before they fire, and the videos
 * table must exist before the triggers are created.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']"
	public partial class MediaStore {
		public partial class Video {
			// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']"
			[global::Android.Runtime.Register ("io/galvifen/vitamio/provider/MediaStore$Video$Media", DoNotGenerateAcw=true)]
			public sealed partial class Media : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']/field[@name='CONTENT_TYPE']"
				[Register ("CONTENT_TYPE")]
				public const string ContentType = "vnd.android.cursor.dir/video";
				/// <summary>
				/// Cached JNI ID of the Java CONTENT_URI field, set on the first ContentUri read.
				/// </summary>
				static IntPtr CONTENT_URI_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']/field[@name='SQL_FIELDS']"
				[Register ("SQL_FIELDS")]
				protected const string SqlFields = "_id INTEGER PRIMARY KEY,_data TEXT NOT NULL,_directory TEXT NOT NULL,_directory_name TEXT NOT NULL,_size INTEGER,_display_name TEXT,title TEXT,title_key TEXT,date_added INTEGER,date_modified INTEGER,mime_type TEXT,available_size INTEGER default 0,play_status INTEGER ,duration INTEGER,artist TEXT,album TEXT,width INTEGER,height INTEGER,description TEXT,language TEXT,latitude DOUBLE,longitude DOUBLE,datetaken INTEGER,bookmark INTEGER,mini_thumb_magic INTEGER,hidden INTEGER default 0,sub_track TEXT,audio_track INTEGER";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']/field[@name='SQL_TRIGGER_VIDEO_CLEANUP']"
				[Register ("SQL_TRIGGER_VIDEO_CLEANUP")]
				protected const string SqlTriggerVideoCleanup = "CREATE TRIGGER IF NOT EXISTS video_cleanup AFTER DELETE ON videos BEGIN SELECT _DELETE_FILE(old._data);SELECT _DELETE_FILE(old._data || '.ssi');END";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']/field[@name='SQL_TRIGGER_VIDEO_UPDATE']"
				[Register ("SQL_TRIGGER_VIDEO_UPDATE")]
				protected const string SqlTriggerVideoUpdate = "CREATE TRIGGER IF NOT EXISTS video_update AFTER UPDATE ON videos WHEN new._data <> old._data BEGIN SELECT _DELETE_FILE(old._data || '.ssi');END";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']/field[@name='TABLE_NAME']"
				[Register ("TABLE_NAME")]
				protected const string TableName = "videos";

				internal static IntPtr java_class_handle;
				static IntPtr id_ctor;

				/// <summary>
				/// Adopts an existing Java reference; transfer says whether this wrapper now owns
				/// it.
				/// </summary>
				internal Media (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				[Register (".ctor", "()V", "")]
				public Media () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when a Java object is already attached to this wrapper.
					if (Handle != IntPtr.Zero)
						return;

					if (GetType () != typeof (Media)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
						return;
					}

					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// SetHandle runs between allocation and FinishCreateInstance, so the wrapper
					// is bound to the Java object before its constructor runs.
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Media']/field[@name='CONTENT_URI']"
				[Register ("CONTENT_URI")]
				public static global::Android.Net.Uri ContentUri {
					get {
						if (CONTENT_URI_jfieldId == IntPtr.Zero)
							CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId);
						// TransferLocalRef hands the local reference from GetStaticObjectField to
						// the returned Uri wrapper, which then releases it.
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static new IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Video$Media", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Media); }
				}
			}
		}
	}
}
