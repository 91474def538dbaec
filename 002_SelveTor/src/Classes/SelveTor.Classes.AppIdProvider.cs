/*
 * Returns an identifier that persists per install. The first call creates a random UUID, hashes it
 * with SHA-256, keeps the first 12 hex characters and stores them in private shared preferences.
 * Later calls return the stored value unchanged. Each step is reported through the web service's
 * AndroidErrorLog, and any exception makes the method return an empty string.
 */
using Android.Content;
using Android.OS;
using SelveTor.Classes;
using Java.Security;
using Java.Util;
using System;
using System.Security.Cryptography;
using System.Text;

namespace SelveTor.Classes
{
    public class AppIdProvider
    {
        /// <summary>
        /// The preference file name and key must stay the same, or a new id is generated and the
        /// old one is lost.
        /// </summary>
        private const string PrefName = "AppPreferences";
        private const string AppIdKey = "AppId";

        public static string GetOrCreateAppId()
        {
            try
            {

                var ClassService = MyService.WebServiceInstance;
                ClassService.AndroidErrorLog(
                "AppIdProvider-GetOrCreateAppId",
                "START GetOrCreateAppId()",
                ""
                );


                Context ctx = Android.App.Application.Context;
                var prefs = ctx.GetSharedPreferences(PrefName, FileCreationMode.Private);
                ClassService.AndroidErrorLog(
                "AppIdProvider-GetOrCreateAppId",
                "SharedPreferences Loaded",
                ""
                );

                // A stored value is returned as is, even if it is empty.
                if (prefs.Contains(AppIdKey))
                {
                    var existing = prefs.GetString(AppIdKey, string.Empty);
                    ClassService.AndroidErrorLog(
                    "AppIdProvider-GetOrCreateAppId",
                    "AppId FOUND → " + existing,
                    ""
                    );

                    return existing;
                }

                // The UUID is random, so two installs get different ids, and a reinstall that
                // clears preferences gets a new one.
                string uuid = UUID.RandomUUID().ToString();
                ClassService.AndroidErrorLog(
                "AppIdProvider-GetOrCreateAppId",
                "UUID GENERATED → " + uuid,
                ""
                );


                // Only the hash prefix is stored or returned; the UUID itself is never saved.
                string sha256 = Sha256Hex(uuid);
                ClassService.AndroidErrorLog(
                "AppIdProvider-GetOrCreateAppId",
                "SHA256 HASH → " + sha256,
                ""
                );


                // The 64-character uppercase hex hash is cut to its first 12 characters, which is
                // 48 bits of the digest.
                string shortId = sha256.Substring(0, 12);
                ClassService.AndroidErrorLog(
                "AppIdProvider-GetOrCreateAppId",
                "ShortId (12 chars) → " + shortId,
                ""
                );


                var editor = prefs.Edit();
                editor.PutString(AppIdKey, shortId);
                // Apply commits to disk in the background, but the in-memory preferences already
                // hold the value for the next call.
                editor.Apply();

                ClassService.AndroidErrorLog(
                "AppIdProvider-GetOrCreateAppId",
                "New AppId SAVED.",
                ""
                );

                return shortId;
            }
            catch (Exception ex)
            {
                var ClassService = MyService.WebServiceInstance;
                ClassService.AndroidErrorLog(
               "AppIdProvider-GetOrCreateAppId",
               "ERROR in GetOrCreateAppId(): " + ex.Message,
               ex.StackTrace
               );
                // Nothing is saved on failure, so the next call tries again from the start.
                return "";
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes with Java's MessageDigest and formats each of the 32 digest bytes
        /// as two uppercase hex digits ("X2"), giving 64 characters.
        /// </summary>
        private static string Sha256Hex(string input)
        {
            MessageDigest md = MessageDigest.GetInstance("SHA-256");
            byte[] hash = md.Digest(Encoding.UTF8.GetBytes(input));
            var sb = new StringBuilder();
            foreach (byte b in hash)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
