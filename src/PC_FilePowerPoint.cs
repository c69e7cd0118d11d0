/*
 * Handles PowerPoint files: besides docpath, the XML receives one note text per slide, read
 * through PC_Module_PowerPoint. It derives straight from PC_FileBase, so its CheckStatus always
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace PaperCreator
{
	class PC_FilePowerPoint : PC_FileBase
	{
		public static ReadOnlyCollection<string> PC_FILE_EXTS = Array.AsReadOnly(
			new string[2] { ".ppt", ".pptx" });

		private PC_Module_PowerPoint m_ppt;

		// コンストラクタ
		public PC_FilePowerPoint(string outputDir, string fileName, PC_Module_PowerPoint ppt)
			:
			base(outputDir, fileName)
		{
			m_struct = new PC_C_FilePowerPoint();
			m_ppt = ppt;

		}

		/// <summary>
		/// XMLファイルに書き出す設定する値を入れる
		/// </summary>
		protected override bool SetConfigInfo()
		{
			if (!base.SetConfigInfo())
			{
				return false;
			}

			// Notes are read only when the module loaded an interop version. Otherwise the XML
			// carries docpath alone, and a .pptx with the 2003 assemblies is skipped too.
			if (m_ppt != null && !String.IsNullOrEmpty(m_ppt.OfficeVersion))
			{
				// 2003から2007の場合はスキップする
				if (Path.GetExtension(m_fileName) == PC_FILE_EXTS[1]
					&& m_ppt.OfficeVersion == PC_Module_PowerPoint.OFFICE_VER_11)
				{
				}
				else
				{
					if (!m_ppt.ReadNoteText(m_fileName, (PC_C_FilePowerPoint)m_struct, out m_errMsg))
						return false;
				}

			}

			return true;
		}

		public override bool CreateConfigFile()
		{
			bool result = false;
			try
			{
				if (!SetConfigInfo())
					return false;

				m_xmlFileName = System.IO.Path.Combine(m_outputDir, DateTime.Now.ToString(PC_F_DATE)) + ".xml";
				// The cast makes T PC_C_FilePowerPoint; a serializer built for PC_C_FileBase would
				// reject the derived object, which is why this override exists.
				result = SaveConfig((PC_C_FilePowerPoint)m_struct, m_xmlFileName, out m_errMsg);

			}
			catch (Exception)
			{
				m_errMsg = Properties.Resources.ERR_PRINT;
				return false;
			}

			return result;
		}



	}

}
