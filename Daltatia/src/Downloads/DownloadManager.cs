/*
 * Keeps download-related state in static fields: status text, pause, download and initialization
 * flags, an expiry time, a list of file names and a cached result. Nested types model a tree of
 * selectable directory nodes, a file-download handler with System.Net progress and completion
 * callbacks, and helpers for naming, adding and sorting nodes. The static constructor sets the
 * starting values before any member of the type is first used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows;
namespace Downloads;

internal class DownloadManager
{
	/// <summary>
	/// A tree node with a source Uri, a selected flag and child nodes of the same type, so one list
	/// of nodes can hold a whole hierarchy.
	/// </summary>
	public class DirectoryNode
	{
		private Uri sourceUri;

		private bool isSelected;

		private List<DownloadManager.DirectoryNode> children;

		public Uri GetSourceUri() => null;

		public void SetSourceUri(Uri uri)
		{
		}

		public string GetTitle() => null;

		public string GetLocalPath() => null;

		public string GetDescription() => null;

		public string GetChecksum() => null;

		public bool GetIsSelected() => true;

		public void SetIsSelected(bool value)
		{
		}

		public List<DownloadManager.DirectoryNode> GetChildren() => null;

		public void SetChildren(List<DownloadManager.DirectoryNode> nodes)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DirectoryNode(string path, bool selected)
		{
		}

		public override string ToString() => null;
	}

	/// <summary>
	/// Has handlers shaped for System.Net download progress and completion events, next to
	/// DownloadFile, which takes source and destination strings.
	/// </summary>
	public class DownloadHandler
	{
		public void DownloadFile(string source, string destination)
		{
		}

		private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
		}

		private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DownloadHandler()
		{
		}
	}

	internal static object cachedResult;

	internal static bool isDownloading;

	internal static bool isInitialized;

	internal static object statusText;

	/// <summary>
	/// Unlike the other static flags, this one is public, so code outside the assembly can read or
	/// set it.
	/// </summary>
	public static bool isPaused;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Reset()
	{
	}

	internal static DateTime expiryDate;

	internal static List<string> fileNames;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Refresh()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string GetStatusText()
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string GetFileName(object value)
	{
		return null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Stop()
	{
	}

	private static void OnEventRaised(object sender, object e)
	{
	}

	private static void OnStateChanged(object sender, object e)
	{
	}

	private static void OnWorkCompleted(object sender, object e)
	{
	}

	private void OnButtonClick(object sender, RoutedEventArgs e)
	{
	}

	private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
	{
	}

	/// <summary>
	/// Static helpers that take plain objects or lists of DirectoryNode rather than working on a
	/// single node instance.
	/// </summary>
	public static class NodeUtilities
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDisplayName(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AddChildren(object parent, List<DownloadManager.DirectoryNode> nodes)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SortNodes(List<DownloadManager.DirectoryNode> nodes)
		{
		}
	}

	static DownloadManager()
	{
		isInitialized = false;
		statusText = "";
		isPaused = false;
		DateTime now = DateTime.Now;
		// Subtracting five hours puts the expiry in the past from the moment the type loads; a
		// first use at 14:00 gives 09:00.
		expiryDate = now.AddHours(-5.0);
		// Starts as an empty list rather than null, so callers can add or enumerate names without
		// a null check.
		fileNames = new List<string>();
	}
}
