/*
 * Sets the "WINWORD" process name that PC_FileMsOffice.CheckStatus uses to refuse work while Word
 * runs, and copies the .doc/.docx list into m_fileExts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace PaperCreator
{
	class PC_FileWord : PC_FileMsOffice
	{
		public static ReadOnlyCollection<string> PC_FILE_EXTS = Array.AsReadOnly(
			new string[2] { ".doc", ".docx" });

		// コンストラクタ
		public PC_FileWord(string outputDir, string fileName)
			:
			base(outputDir, fileName)
		{
			m_procName = "WINWORD";
			m_appName = "Microsoft Word";

			// 親クラスに拡張子の配列を渡す
			m_fileExts = new string[PC_FILE_EXTS.Count];
			PC_FILE_EXTS.CopyTo(m_fileExts, 0);

		}
	}

}
