/*
 * Matches image files by extension to a paper type that adds no printing of its own, so the
 * inherited base printing is used.
 */
using System;
using System.Collections.ObjectModel;


namespace PaperCreator
{
	/// <summary>
	/// 画像ファイル。PC_FileBase のシェル "print" 動詞で印刷する。
	/// </summary>
	class PC_FileImage : PC_FileBase
	{
		/// <summary>
		/// Each entry is lower case with its leading dot, and the tests expect all seven to map to
		/// PC_FileImage.
		/// </summary>
		public static ReadOnlyCollection<string> PC_FILE_EXTS = Array.AsReadOnly(
			new string[7] { ".bmp", ".jpg", ".jpeg", ".png", ".gif", ".tif", ".tiff" });

		// コンストラクタ
		public PC_FileImage(string outputDir, string fileName)
			:
			base(outputDir, fileName)
		{

		}
	}

}
