using System;
using System.Collections.ObjectModel;


namespace PaperCreator
{
	/// <summary>
	/// PDFファイル。PDFリーダーのDDEサーバー（PdfDdeClient）でサイレント印刷する。
	/// </summary>
	class PC_FilePdf : PC_FileBase
	{
		public static ReadOnlyCollection<string> PC_FILE_EXTS = Array.AsReadOnly(
			new string[1] { ".pdf" });

		// コンストラクタ
		public PC_FilePdf(string outputDir, string fileName)
			:
			base(outputDir, fileName)
		{

		}

		/// <summary>
		/// 印刷する
		/// </summary>
		public override bool PrintPaperFile()
		{
			try
			{
				// リーダーが無ければコンストラクタが ERR_NO_PDF_READER を投げる
				PdfDdeClient client = new PdfDdeClient(m_fileName);
				try
				{
					client.Initialize();
					client.Execute();
				}
				finally
				{
					// Also after a failed Initialize, so that a DDE instance whose connect
					// failed is released.
					client.Dispose();
				}
			}
			catch (Exception ex)
			{
				m_errMsg = ex.Message + Environment.NewLine + "ファイル名 ： " + System.IO.Path.GetFileName(m_fileName);
				return false;
			}

			return true;
		}
	}

}
