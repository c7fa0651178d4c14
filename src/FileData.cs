using System;

/// <summary>
/// Text constants shared by the files the updater writes and the texts it shows.
/// </summary>
public static class FileData
{
	/// <summary>
	/// Line break used inside the multi-line LanguageData texts.
	/// </summary>
	public static readonly string NewLine = Environment.NewLine;
}
