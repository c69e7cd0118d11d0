/*
 * Base for Office handlers whose CheckStatus fails while any process named m_procName is running,
 * naming m_appName in the error message.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;


namespace PaperCreator
{
	class PC_FileMsOffice : PC_FileBase
	{


		protected string[] m_fileExts;

		// MS Officeが起動中かのチェック用
		protected string m_procName = "";
		protected string m_appName = "";

		// コンストラクタ
		public PC_FileMsOffice(string outputDir, string fileName)
			:
			base(outputDir, fileName)
		{

		}

		public override bool CheckStatus()
		{
			// チェックしない
			if (String.IsNullOrEmpty(m_procName))
			{
				return true;
			}

			// The name is matched without ".exe", so "EXCEL" finds a running EXCEL.EXE; a single
			// match is enough to fail.
			Process[] procs = System.Diagnostics.Process.GetProcessesByName(m_procName);
			if (procs == null || procs.Length < 1)
			{
				return true;
			}

			//起動中
			m_errMsg = String.Format(Properties.Resources.ERR_MS_OFFICE_RUNNING, m_appName);
			return false;

		}

	}

}
