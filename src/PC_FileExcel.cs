/*
 * Sets the process and display names that PC_FileMsOffice.CheckStatus uses to refuse work while
 * Excel runs, and copies the .xls/.xlsx list into m_fileExts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace PaperCreator
{
	class PC_FileExcel : PC_FileMsOffice
	{
		public static ReadOnlyCollection<string> PC_FILE_EXTS = Array.AsReadOnly(
			new string[2] { ".xls", ".xlsx" });

		// コンストラクタ
		public PC_FileExcel(string outputDir, string fileName)
			:
			base(outputDir, fileName)
		{
			m_procName= "EXCEL";
			m_appName = "Microsoft Excel";

			// 親クラスに拡張子の配列を渡す
			m_fileExts = new string[PC_FILE_EXTS.Count];
			PC_FILE_EXTS.CopyTo(m_fileExts,0);

		}

	}

}
