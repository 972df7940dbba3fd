/*
 * Declares LanguageClass, which holds two strings that start empty, and Language, a class with no
 * members.
 */
namespace VelroRo {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;
    using Android.Widget;
    using Android.Content;
    using System.IO;
    using System.Security.Cryptography;
    using Android.Content.PM;
    using Android.OS;
    using CommonLib;
    using File = Java.IO.File;

    public class LanguageClass {
        public string tw = String.Empty;
        public string en = String.Empty;
    }

    public class Language {

    }
}
