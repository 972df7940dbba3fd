/*
 * Describes a Java thumbnail table for C#. Public constants name its columns and kinds, protected
 * constants hold the SQL for the videothumbnails table, its index and its cleanup trigger, and
 * ContentUri reads the table's URI from Java. Data, VideoId, Kind, Width and Height match the
 * _data, video_id, kind, width and height columns declared in SqlFields, and MiniKind and
 * MicroKind are distinct integer codes, 1 and 3, that fit the kind INTEGER column. SqlIndexVideoId
 * indexes video_id so that finding one video's thumbnails avoids a full table scan, and the table
 * must exist before the index or trigger is created. The cleanup trigger names neither BEFORE nor
 * AFTER, so SQLite runs it before each row is removed, calling _DELETE_FILE on the row's _data;
 * that function must be registered on the connection. ThumbnailsDirectory has no leading slash, so
 * it is a relative path.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video.Thumbnails']"
	public partial class MediaStore {
		public partial class Video {
			// Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']"
			[global::Android.Runtime.Register ("io/galvifen/vitamio/provider/MediaStore$Video$Thumbnails", DoNotGenerateAcw=true)]
			public partial class Thumbnails : global::Java.Lang.Object {
				static IntPtr CONTENT_URI_jfieldId;
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='DATA']"
				[Register ("DATA")]
				public const string Data = "_data";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='HEIGHT']"
				[Register ("HEIGHT")]
				public const string Height = "height";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='KIND']"
				[Register ("KIND")]
				public const string Kind = "kind";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='MICRO_KIND']"
				[Register ("MICRO_KIND")]
				public const int MicroKind = 3;
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='MINI_KIND']"
				[Register ("MINI_KIND")]
				public const int MiniKind = 1;
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='SQL_FIELDS']"
				[Register ("SQL_FIELDS")]
				protected const string SqlFields = "_id INTEGER PRIMARY KEY,_data TEXT,video_id INTEGER,kind INTEGER,width INTEGER,height INTEGER";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='SQL_INDEX_VIDEO_ID']"
				[Register ("SQL_INDEX_VIDEO_ID")]
				protected const string SqlIndexVideoId = "CREATE INDEX IF NOT EXISTS video_id_index on videothumbnails(video_id);";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='SQL_TRIGGER_VIDEO_THUMBNAILS_CLEANUP']"
				[Register ("SQL_TRIGGER_VIDEO_THUMBNAILS_CLEANUP")]
				protected const string SqlTriggerVideoThumbnailsCleanup = "CREATE TRIGGER IF NOT EXISTS videothumbnails_cleanup DELETE ON videothumbnails BEGIN SELECT _DELETE_FILE(old._data);END";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='TABLE_NAME']"
				[Register ("TABLE_NAME")]
				protected const string TableName = "videothumbnails";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='THUMBNAILS_DIRECTORY']"
				[Register ("THUMBNAILS_DIRECTORY")]
				public const string ThumbnailsDirectory = "Android/data/me.galnoren.vplayer.t/thumbnails";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='VIDEO_ID']"
				[Register ("VIDEO_ID")]
				public const string VideoId = "video_id";
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='WIDTH']"
				[Register ("WIDTH")]
				public const string Width = "width";

				/// <summary>
				/// Set by JNIEnv.FindClass the first time class_ref is read; shared by ContentUri
				/// and the constructor.
				/// </summary>
				internal static IntPtr java_class_handle;
				static IntPtr id_ctor;
				static IntPtr id_cancelThumbnailRequest_Landroid_content_ContentResolver_J;
				static IntPtr id_cancelThumbnailRequest_Landroid_content_ContentResolver_JJ;
				static IntPtr id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JILandroid_graphics_BitmapFactory_Options_;
				static IntPtr id_getThumbnail_Landroid_content_Context_Landroid_content_ContentResolver_JJILandroid_graphics_BitmapFactory_Options_;
				static IntPtr id_getThumbnailPath_Landroid_content_Context_Landroid_content_ContentResolver_J;

				/// <summary>
				/// Protected rather than internal because Thumbnails is not sealed: a subclass can
				/// chain to it to wrap an existing Java reference.
				/// </summary>
				protected Thumbnails (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				[Register (".ctor", "()V", "")]
				public Thumbnails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// When a handle is already attached, the Java object exists and nothing more
					// is created.
					if (Handle != IntPtr.Zero)
						return;

					// For a managed subclass of Thumbnails, the Java object is created from the
					// subclass's own registered Java type, found through GetType(), with the ()V
					// signature. Only an exact Thumbnails instance uses the cached class_ref and
					// id_ctor below.
					if (GetType () != typeof (Thumbnails)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
						return;
					}

					// The method ID for the no-argument constructor is looked up once and reused.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.Video.Thumbnails']/field[@name='CONTENT_URI']"
				[Register ("CONTENT_URI")]
				public static global::Android.Net.Uri ContentUri {
					get {
						// The field ID is cached after the first read, but the Uri itself is read
						// from Java on every access.
						if (CONTENT_URI_jfieldId == IntPtr.Zero)
							CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static new IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Video$Thumbnails", ref java_class_handle);
					}
				}

				/// <summary>
				/// ThresholdClass and ThresholdType give the base Object the Java class and managed
				/// type that this wrapper binds.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Thumbnails); }
				}
			}
		}
	}
}
