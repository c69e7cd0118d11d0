/*
 * PC_FileBase holds the steps shared by every handler: CheckStatus, CreateConfigFile,
 * PrintPaperFile and DeleteConfigFile. CreateConfigFile lets SetConfigInfo fill m_struct, then
 * serializes it to a timestamped XML in the output directory. PrintPaperFile uses the shell print
 * verb. Subclasses override CheckStatus, SetConfigInfo and CreateConfigFile, and failures leave
 * their text in m_errMsg for LastErrMsg. Main only passes its arguments to PC_AppForm.Run.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PaperCreator
{
	class PC_FileBase
	{
		/// <summary>
		/// Yields a 17-digit name down to milliseconds; two saves in the same millisecond share a
		/// name, and the second overwrites the first.
		/// </summary>
		protected const string PC_F_DATE = "yyyyMMddHHmmssfff";

		protected PC_C_FileBase m_struct;

		protected string m_outputDir = "";
		protected string m_fileName = "";
		protected string m_xmlFileName = "";  // XMLファイル名（フルパス)

		protected string m_errMsg = "";

		public string LastErrMsg
		{
			get { return m_errMsg; }
		}

		public string XmlFileDir
		{
			get { return m_outputDir; }
		}

		public string XmlFileName
		{
			get { return m_xmlFileName; }
		}

		//コンストラクタ
		public PC_FileBase(string outputDir, string fileName)
		{
			m_outputDir = outputDir;
			m_fileName = fileName;
			m_xmlFileName = "";

			m_struct = new PC_C_FileBase();
		}

		///<summary>
		///印刷できる状態かチェック
		///</summary>
		public virtual bool CheckStatus()
		{
			return true;
		}

		/// <summary>
		/// 設定ファイルを作成する
		/// </summary>
		public virtual bool CreateConfigFile()
		{
			bool result = false;

			try
			{
				if (!SetConfigInfo())
					return false;

				// The name is set before saving, so DeleteConfigFile can find the file even after
				// a failed save.
				m_xmlFileName = System.IO.Path.Combine(m_outputDir, DateTime.Now.ToString(PC_F_DATE)) + ".xml";
				result = SaveConfig(m_struct, m_xmlFileName, out m_errMsg);
			}
			catch (Exception)
			{
				m_errMsg = Properties.Resources.ERR_PRINT;
				return false;
			}

			return result;
		}

		/// <summary>
		/// 印刷する
		/// </summary>
		public virtual bool PrintPaperFile()
		{
			Process p = new Process();
			p.StartInfo.FileName = m_fileName;
			p.StartInfo.Verb = "print";
			try
			{
				// Blocks until the process started for the print verb exits; if the shell hands
				// the file to an already running instance, no process is started to wait for.
				if (p.Start())
				{
					p.WaitForExit();
				}
			}
			catch (Exception ex)
			{
				m_errMsg = ex.Message + Environment.NewLine + "ファイル名 ： " + System.IO.Path.GetFileName(m_fileName);
				return false;
			}

			return true;
		}

		public void DeleteConfigFile()
		{
			if (System.IO.File.Exists(m_xmlFileName))
			{
				System.IO.File.Delete(m_xmlFileName);
			}

		}

		/// <summary>
		/// XMLファイルに書き出す設定する値を入れる
		/// </summary>
		protected virtual bool SetConfigInfo()
		{
			m_struct.create.docpath = m_fileName;
			return true;
		}

		/// <summary>
		/// 指定した拡張子が存在するかどうかのチェック
		/// </summary>
		public static bool CheckFileType(string srcExt, ReadOnlyCollection<string> tgtExts)
		{

			// A null or empty list matches any extension. Otherwise the comparison is exact and
			// case-sensitive, which is why the factory lowercases first.
			if (tgtExts == null || tgtExts.Count < 1)
			{
				return true;
			}

			if (String.IsNullOrEmpty(srcExt))
			{
				return false;
			}


			foreach(string ext in tgtExts)
			{
				if (srcExt == ext)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// XMLを書き出す。
		/// </summary>
		protected static bool SaveConfig<T>(T obj, string path, out string errMsg)
		{

			bool result = false;
			errMsg = "";
			// Failures opening the file, such as a missing directory, throw out of here and are
			// caught by CreateConfigFile; only serializer errors return false.
			using (var sw = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8))
			{
				result = SaveConfig(sw, obj, out errMsg);
				sw.Close();
			}

			return result;

		}

		/// <summary>
		/// XMLを書き出す。
		/// </summary>
		protected static bool SaveConfig<T>(System.IO.StreamWriter strm, T obj, out string errMsg)
		{
			errMsg = "";
			try
			{

				//XMLシリアライザで、to_xmlに制限したxsi:type属性などが付与されないようにする
				System.Xml.Serialization.XmlSerializerNamespaces ns =
						new System.Xml.Serialization.XmlSerializerNamespaces();
				// Mapping the empty prefix to the empty namespace keeps the serializer from adding
				// xmlns:xsi and xmlns:xsd to the root.
				ns.Add("", "");

				//XMLシリアライザでシリアル化する
				System.Xml.Serialization.XmlSerializer sr = new System.Xml.Serialization.XmlSerializer(typeof(T));
				sr.Serialize(strm, obj, ns);
			}
			catch(Exception ex)
			{
				errMsg = obj.GetType().Name + ":" + ex.Message;
				return false;
			}

			return true;
		}


	}


static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]

		static void Main(string[] args)
		{

			PaperCreator.PC_AppForm pApp = new PaperCreator.PC_AppForm();
			pApp.Run(args);

		}
	}
}
