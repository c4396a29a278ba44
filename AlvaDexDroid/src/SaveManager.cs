/*
 * Stores login credentials, bookmarks and each manual's last-read page for the Android app. The
 * username and both page lists sit in the default shared preferences, with the lists kept as JSON
 * via BookMark.ToJson and FromJson; the password goes through SecureStorage. Each list change
 * reads the whole list, drops any entry with the same key, appends, serializes and commits. The
 * bookmark and last-page methods, apart from the two Delete methods, log exceptions and return an
 * empty list, false or 0 instead of throwing.
 */
using Android.App;
using Android.Content;
using AlvaDex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Essentials;

namespace AlvaDex.Droid
{
	public static class SaveManager
	{
		/// <summary>
		/// BOOKMARKS and BOOKS_LAST_PAGE hold two separate lists of BookMark; last-page entries set
		/// only IdManuale and Page.
		/// </summary>
		const string USERNAME = "username", PASSWORD = "password", BOOKMARKS = "BOOKMARKS", BOOKS_LAST_PAGE = "BOOKS_LAST_PAGE";

		public static void SaveUsernameAndPassword(Activity a, string username, string password)
		{
			var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
			var prefEditor = prefs.Edit();
			prefEditor.PutString(USERNAME, username);
			// The password is kept only in the Keystore-backed secure storage; a plain copy left by
			// an earlier version is cleared.
			prefEditor.PutString(PASSWORD, null);
			// Wait blocks the caller until the secure write finishes; a null or empty password
			// deletes the stored entry instead of saving it.
			if (string.IsNullOrEmpty(password)) SecureStorage.Remove(PASSWORD); else SecureStorage.SetAsync(PASSWORD, password).Wait();
			// Commit writes synchronously, so a Load right after sees the new username.
			prefEditor.Commit();
		}

		public static string LoadUsername(Activity a)
		{
			var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
			return prefs.GetString(USERNAME, "");
		}


		public static string LoadPassword(Activity a)
		{
			// Result blocks until the secure read completes; a missing entry comes back as an
			// empty string, never null.
			return SecureStorage.GetAsync(PASSWORD).Result ?? "";
		}

		public static void SaveBookmark(Activity a, BookMark bookmark)
		{
			try
			{
				if (bookmark == null)
					return;

				List<BookMark> bookmarks = LoadBookmarks(a);

				// Manual id plus page is the bookmark key: a match is replaced by the new object,
				// so at most one bookmark per pair is kept.
				BookMark b = bookmarks.Find(obj => obj.Page == bookmark.Page && obj.IdManuale == bookmark.IdManuale);

				if (b != null)
					bookmarks.Remove(b);

				// Appending puts it last, but LoadBookmarks reorders by page on every read.
				bookmarks.Add(bookmark);
				var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
				var prefEditor = prefs.Edit();
				prefEditor.PutString(BOOKMARKS, BookMark.ToJson(bookmarks));
				prefEditor.Commit();
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
			}
		}


		public static bool BookmarkExists(Activity a, int idManuale, int page)
		{
			try
			{
				List<BookMark> bookmarks = LoadBookmarks(a);

				BookMark b = bookmarks.Find(obj => obj.Page == page && obj.IdManuale == idManuale);

				if (b != null)
					return true;
				else
					return false;
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
				return false;
			}
		}

		public static void RemoveBookmark(Activity a, int idManuale, int page)
		{
			try
			{
				List<BookMark> bookmarks = LoadBookmarks(a);

				BookMark b = bookmarks.Find(obj => obj.Page == page && obj.IdManuale == idManuale);

				// With no match the unchanged list is still written back.
				if (b != null)
					bookmarks.Remove(b);

				var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
				var prefEditor = prefs.Edit();
				prefEditor.PutString(BOOKMARKS, BookMark.ToJson(bookmarks));
				prefEditor.Commit();
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
			}
		}

		public static List<BookMark> LoadBookmarks(Activity a)
		{
			try
			{
				List<BookMark> bookmarks = new List<BookMark>();
				var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
				string s = prefs.GetString(BOOKMARKS, "");
				if (!string.IsNullOrEmpty(s))
				{
					bookmarks = BookMark.FromJson(s);
				}
				// Sorted by page across all manuals: stored pages 12 then 3 load as 3, 12.
				return bookmarks.OrderBy(o => o.Page).ToList();
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
				return new List<BookMark>();
			}
		}

		public static List<BookMark> LoadBookmarks(Activity a, int idManuale)
		{
			try
			{
				List<BookMark> bookmarks = LoadBookmarks(a);
				// The per-manual list is reordered newest Data first, replacing the page order
				// above.
				return bookmarks.FindAll(obj => obj.IdManuale == idManuale).OrderByDescending(arg => arg.Data).ToList();
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
				return new List<BookMark>();
			}
		}

		public static void SaveBookLastPage(Activity a, int idManual, int page)
		{
			try
			{
				// Keyed by manual only, so saving page 40 then page 55 for manual 7 leaves a
				// single entry with page 55.
				var bookmark = new BookMark { IdManuale = idManual, Page = page };

				List<BookMark> bookmarks = LoadBooksLastPage(a);

				BookMark b = bookmarks.Find(obj => obj.IdManuale == bookmark.IdManuale);

				if (b != null)
					bookmarks.Remove(b);

				bookmarks.Add(bookmark);

				var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
				var prefEditor = prefs.Edit();
				prefEditor.PutString(BOOKS_LAST_PAGE, BookMark.ToJson(bookmarks));
				prefEditor.Commit();
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
			}
		}

		static List<BookMark> LoadBooksLastPage(Activity a)
		{
			try
			{
				var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
				string s = prefs.GetString(BOOKS_LAST_PAGE, null);
				// A missing key, which yields the null default, or a blank string gives an empty
				// list.
				if (string.IsNullOrEmpty(s) || string.IsNullOrWhiteSpace(s))
				{
					return new List<BookMark>();
				}
				else
				{
					return BookMark.FromJson(s);
				}
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
				return new List<BookMark>();
			}
		}

		public static int LoadBookLastPage(Activity a, int manualId)
		{
			try
			{
				List<BookMark> bookmarks = LoadBooksLastPage(a);

				BookMark b = bookmarks.Find(obj => obj.IdManuale == manualId);

				// 0 means no page is stored for this manual or the read failed.
				if (b != null)
					return b.Page;
				else
					return 0;
			}
			catch (Exception ex)
			{
				Logger.Log(ex.Message);
				return 0;
			}
		}

		public static void DeleteBooksLastPage(Activity a)
		{
			var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
			var prefEditor = prefs.Edit();
			// Putting null removes the key, so LoadBooksLastPage then returns an empty list and
			// LoadBookLastPage returns 0.
			prefEditor.PutString(BOOKS_LAST_PAGE, null);
			prefEditor.Commit();
		}

		public static void DeleteBookmarks(Activity a)
		{
			var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(a);
			var prefEditor = prefs.Edit();
			// After removal LoadBookmarks reads the empty default and returns an empty list.
			prefEditor.PutString(BOOKMARKS, null);
			prefEditor.Commit();
		}
	}
}
