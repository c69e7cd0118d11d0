/*
 * Chooses the handler class for a document from its lowercased extension. It tests the Word,
 * Excel, PowerPoint, image and PDF lists in that order, and falls back to the plain PC_FileBase
 * when none matches.
 */
using System;

namespace PaperCreator
{
	class PC_Factory
	{

		/// <summary>
		/// PaperFileを作る
		/// </summary>
		public static PC_FileBase CreatePaperFile(string outputDir, string fileName)
		{
			PC_FileBase printObj = null;
			string fileExt = "";
			if (!String.IsNullOrEmpty(fileName))
			{
				// Lowercasing lets "REPORT.XLSX" match ".xlsx". A null or empty name leaves the
				// extension empty, which matches no non-empty list and ends in PC_FileBase.
				fileExt = System.IO.Path.GetExtension(fileName).ToLower();
			}


			// ワード ： ドキュメント(Microsoft Word)/拡張子[doc/docx]
			if (PC_FileWord.CheckFileType(fileExt, PC_FileWord.PC_FILE_EXTS))
			{
				printObj = new PC_FileWord(outputDir, fileName);
			}
			// エクセル ： ワークシート(Microsoft Excel)/拡張子[xls/xlsx]
			else if (PC_FileBase.CheckFileType(fileExt, PC_FileExcel.PC_FILE_EXTS))
			{
				printObj = new PC_FileExcel(outputDir, fileName);
			}
			// パワーポイント ： プレゼンテーション(Microsoft Power Point)/拡張子[ppt/pptx]
			else if (PC_FileBase.CheckFileType(fileExt, PC_FilePowerPoint.PC_FILE_EXTS))
			{
				printObj = new PC_FilePowerPoint(outputDir, fileName, PC_Module_PowerPoint.CreateInstance());
			}
			// イメージ ： 拡張子[bmp/jpg/png/gif/etc...]
			else if (PC_FileBase.CheckFileType(fileExt, PC_FileImage.PC_FILE_EXTS))
			{
				printObj = new PC_FileImage(outputDir, fileName);
			}
			// ＰＤＦ ： Adobe Acrobat Reader /拡張子[pdf]
			else if (PC_FileBase.CheckFileType(fileExt, PC_FilePdf.PC_FILE_EXTS))
			{
				printObj = new PC_FilePdf(outputDir, fileName);
			}
			else
			{
				printObj = new PC_FileBase(outputDir, fileName);
			}
			return printObj;
		}

	}

}
