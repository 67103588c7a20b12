/*
 * Wraps SharpZipLib's FastZip to extract an archive beside itself and to zip a directory. Both
 * methods are static and run synchronously, and they return only after the work is done.
 */
using UnityEngine;
using System;

using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

public class ZipUtility {
	public ZipUtility()
	{        


	}

	/// <summary>
	/// 解压文件到同目录下
	/// </summary>
	/// <param name="path">文件路径</param>
	/// <returns></returns>
	public static bool UnZip(string path)
	{
		string directoryPath = Path.GetDirectoryName(path);
		string fileName = Path.GetFileNameWithoutExtension(path);
        // The target is a folder named after the archive, next to it: "/data/pack.zip" extracts
        // into "/data/pack".
        string targetDirectory = directoryPath + System.IO.Path.DirectorySeparatorChar + fileName;

        FastZipEvents events = new FastZipEvents();
        events.Progress = onProgress;
		FastZip fastZip = new FastZip();
		// The empty filter matches every entry. Exceptions from extraction propagate, so true is
		// returned only when it completes.
		fastZip.ExtractZip(path, targetDirectory, string.Empty);
		return true;
	}

	/// <summary>
	/// 压缩文件
	/// </summary>
	/// <param name="toZip">源文件</param>
	/// <param name="savePath">保存的路径</param>
	public static void Zip(string toZip, string savePath, ProcessFileHandler progressHandler = null, CompletedFileHandler completeFileHandler = null)
	{
		FastZipEvents events = new FastZipEvents();
		if (progressHandler != null)
		{
			events.ProcessFile = progressHandler;
			// Progress is reported at most once a second, and only when a handler is given.
			events.ProgressInterval = TimeSpan.FromSeconds(1);
		}
		if (completeFileHandler != null)
		{
			events.CompletedFile = completeFileHandler;
		}
		FastZip fastZip = new FastZip(events);
		fastZip.CreateEmptyDirectories = true;
		// The arguments are the archive to write, the source directory, recursion into subfolders
		// and an empty filter that takes all files.
		fastZip.CreateZip(savePath, toZip, true, string.Empty);        
	}

	private static void onProgress(object sender, ProgressEventArgs e)
	{
		// Only the sender is logged; the progress arguments are ignored.
		Debug.Log(sender);
	}
}
