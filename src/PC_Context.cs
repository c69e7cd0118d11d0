/*
 * Prints files through a virtual printer: it makes that printer the Windows default, submits each
 * file on a background thread, then checks every five seconds until the work ends and restores the
 * saved default printer. CreateInstance must run first, since it saves the current default printer
 * and builds the timer and the watch list that Print, ThreadPrint and timer_Elapsed all use.
 * ThreadPrint adds each file's control XML to the watch list and starts the timer, and
 * CheckPrintStatus judges from the XML files, the print queue and a temporary split folder whether
 * work remains. Callers learn the outcome only through the OnThreadPrintEnd and OnThreadError
 * events, with the reason in LastErrMsg. All state is static, and both background paths share one
 * lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Drawing.Printing;
using System.Management;
using System.Printing;
using System.Timers;
using PaperCreator.Properties;

namespace PaperCreator
{
	/// <summary>
	/// ペーパークリエータからの制御クラス。
	/// </summary>
	internal class PC_Context
	{
		/// <summary>
		/// Name of the virtual printer, used both when making it the default and when counting its
		/// print queue.
		/// </summary>
		public const string PC_N_PRINTER = "DORDARIO Paper Creator";
		/// <summary>
		/// Folder under the output directory whose presence CheckPrintStatus reads as split work
		/// still in progress.
		/// </summary>
		public const string PC_SPL_TMP = "PageSplTemp";
		public const string PC_HELP_FILE = "PC_Help.pdf";

		/// <summary>
		/// 正常な印刷終了イベント
		/// </summary>
		public static event System.EventHandler OnThreadPrintEnd;
		/// <summary>
		/// エラー発生イベント
		/// </summary>
		public static event System.EventHandler OnThreadError;

		/// <summary>
		/// 最後に発生したエラーメッセージのプロパティ
		/// </summary>
		public string LastErrMsg
		{
			get { return m_errMsg; }
		}
		/// <summary>
		/// デフォルトプリンタ名のプロパティ
		/// </summary>
		public string DefaultPrinterName
		{
			get { return m_defPrtrName; }
		}
		#region フィールド
		protected static string m_errMsg = "";
		protected static string m_outputDir = "";
		/// <summary>
		/// Saved once in CreateInstance; UseVirtualPrinter(false) restores this name.
		/// </summary>
		protected static string m_defPrtrName = "";
		protected static System.Timers.Timer m_timer = null;
		/// <summary>
		/// Watch list mapping each control XML path to its source file path; an entry leaves when
		/// its XML file disappears.
		/// </summary>
		protected static System.Collections.Hashtable m_listXml = null;
		/// <summary>
		/// Key count from the previous check, lowered once for each XML that disappears; see
		/// CheckPrintStatus.
		/// </summary>
		protected static int   m_prevXmlCount = 0;

		private static PC_Context m_instance = null;
		/// <summary>
		/// Held by ThreadPrint for the whole submission loop and by every timer check, so checking
		/// cannot run while files are still being submitted.
		/// </summary>
		private static object syncObject = new object();
		private static object syncTimerObject = new object();
		#endregion
		#region コンストラクタ
	
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="outputDir">ペーパークリエータ作業フォルダ</param>
		private PC_Context(string outputDir)
		{
			// Stored statically, so only the first CreateInstance call's folder is used; later
			// calls return the existing instance and ignore their argument.
			m_outputDir = outputDir;
		}

		/// <summary>
		/// インスタンス生成
		/// </summary>
		/// <param name="outputDir">ペーパークリエータ作業フォルダ</param>
		public static PC_Context CreateInstance(string outputDir)
		{
			if(m_instance == null)
			{
				lock(syncObject)
				{
					// Checked again inside the lock so two threads that both saw null create only
					// one instance.
					if(m_instance == null)
					{
						m_instance = new PC_Context(outputDir);
					
						using(PrintDocument pd = new PrintDocument())
						{
							// Saves the current default printer before Print switches it.
							m_defPrtrName = pd.PrinterSettings.PrinterName;
						}

						// Created disabled; ThreadPrint enables it and timer_Elapsed disables it
						// once work stops.
						m_timer = new System.Timers.Timer(5000);
						m_timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
					
						m_listXml = new System.Collections.Hashtable();
					}
				}
			}

			return m_instance;
		}
		#endregion
		#region プリントスレッド起動
		/// <summary>
		/// Matches ThreadPrint so it can run through BeginInvoke and finish in ThreadPrintCallback.
		/// </summary>
		private delegate bool ThreadPrintDelegate(string[] files);
		/// <summary>
		/// 仮想プリンタ出力
		/// </summary>
		/// <param name="fileNameArray">出力対象ファイル名の配列</param>
		public bool Print(string[] fileNameArray)
		{
			try
			{
				// The virtual printer must be the default before submission; if switching fails,
				// false is returned and nothing starts.
				if(!UseVirtualPrinter(true))
					return false;

				ThreadPrintDelegate tpd = new ThreadPrintDelegate(ThreadPrint);
				// Submission runs on a thread pool thread, so true here only means it started; the
				// result comes later through the events.
				tpd.BeginInvoke(fileNameArray, new AsyncCallback(ThreadPrintCallback), tpd);
			} 
			catch(Exception ex)
			{
				m_errMsg = ex.Message;
			}
			
			return true;
		}
		#endregion
		#region プリントスレッド処理	
		/// <summary>
		/// A false return or an exception is turned into OnThreadError by ThreadPrintCallback.
		/// </summary>
		private static bool ThreadPrint(string[] fileNameArray)
		{
			bool ret = false;

			// ファイル数チェック
			if(fileNameArray == null || fileNameArray.Length<1)
			{
				m_errMsg = Resources.ERR_INPUT_NOFILE;
				return false;
			}

			PC_FileBase obj;
			lock(syncObject)
			{
				// PC_Factory picks a handler by file type; each file is checked, given a control
				// XML, registered and printed, and the first failure abandons the rest of the
				// array.
				foreach(string fileName in fileNameArray)
				{					
					// ファイル種類で振り分け
					obj = PC_Factory.CreatePaperFile(m_outputDir, fileName);
					OutputDebugString(Path.GetFileName(fileName) + ":ファイルオブジェクト生成完了");

					if(!obj.CheckStatus())
					{
						m_errMsg = obj.LastErrMsg;
						return false;
					}
					OutputDebugString(Path.GetFileName(fileName) + ":チェック完了");

					if(!obj.CreateConfigFile())
					{
						m_errMsg = obj.LastErrMsg;
						return false;
					}
					OutputDebugString(Path.GetFileName(obj.XmlFileName) + ":制御XMLファイル生成完了");

					// Registered before printing so the timer can watch its XML; a duplicate XML
					// path makes Hashtable.Add throw, which lands in ThreadPrintCallback's catch.
					m_listXml.Add(obj.XmlFileName, fileName);
					OutputDebugString(Path.GetFileName(fileName) + "監視リスト追加完了");
					
					if(!obj.PrintPaperFile())
					{
						m_errMsg = obj.LastErrMsg;
						// This file's control XML is removed, as the printer will never consume
						// it.
						obj.DeleteConfigFile();
						return false;
					}
					OutputDebugString(Path.GetFileName(fileName) + ":仮想プリンタ出力完了");
				}

				// Monitoring starts only after every file is handed to the virtual printer; after
				// an early return the timer stays off and ThreadPrintCallback restores the default
				// printer.
				m_timer.Enabled = true;
				ret = true;
			}

			return ret;
		}
		/// <summary>
		/// On success nothing happens here, because the timer reports completion.
		/// </summary>
		private static void ThreadPrintCallback(IAsyncResult ar)
		{
			try
			{
				ThreadPrintDelegate tpd = (ThreadPrintDelegate)ar.AsyncState;
				// EndInvoke returns ThreadPrint's result or rethrows its exception into the catch
				// below.
				if(!tpd.EndInvoke(ar))
				{
					// m_errMsg holds the reason; it is kept if restoring the default printer fails.
					string errMsg = m_errMsg;
					UseVirtualPrinter(false);
					m_errMsg = errMsg;
					OnThreadError(null, null);
				}
			} 
			catch(Exception ex)
			{
				// ThreadPrint threw: reported like a false return.
				UseVirtualPrinter(false);
				m_errMsg = ex.Message;
				OnThreadError(null, null);
			}
		}
		#endregion
		#region デフォルトプリンタ設定
		/// <summary>
		/// デフォルトプリンタを設定する
		/// </summary>
		/// <param name="use">仮想プリンタを使うならｔｒｕｅ、元のプリンタに戻すならｆａｌｓｅ</param>
		/// <returns>成功ならｔｒｕｅ、失敗ならｆａｌｓｅ</returns>
		public static bool UseVirtualPrinter(bool use)
		{
			bool ret = false;

			// true selects the virtual printer by its fixed name, false the name saved at
			// creation.
			if(use)
				ret = SetDefaultPrinter(PC_N_PRINTER);
			else
				ret = SetDefaultPrinter(m_defPrtrName);

			// On failure this replaces the more specific message left by SetDefaultPrinter or
			// GetPrinterObject.
			if(!ret)
				m_errMsg = Resources.ERR_SET_DEFAULT_PRINTER;

			return ret;
		}

		/// <summary>
		/// プリンターオブジェクトを返します
		/// </summary>
		/// <param name="printerName">プリンタ名</param>
		/// <returns>成功なら該当プリンター、失敗ならnull</returns>
		protected static ManagementObject GetPrinterObject(string printerName)
		{
			ManagementObjectSearcher sc = null;
			ManagementObjectCollection cl = null;
			ManagementObject printer = null;
			
			try
			{
				// WMI query over all printers; the first whose Name matches exactly is returned.
				sc = new ManagementObjectSearcher("Select * from Win32_Printer");
				cl = sc.Get();

				foreach (ManagementObject p in cl)
				{
					//同じ名前のプリンタがあると取りこぼしあり
					if ((string)p["Name"] == printerName)
					{
						printer = p;
						break;
					}
				}
			} 
			catch(Exception ex)
			{
				m_errMsg = ex.Message;
				return printer;
			}
			finally
			{
				if(cl!=null)
					cl.Dispose();
				if(sc!=null)
					sc.Dispose();
			}
			if(printer==null)
			{
				m_errMsg = Resources.ERR_PRINTER_NOT_FOUND;
			}
			return printer;
		}

		/// <summary>
		/// プリンタのジョブ数を返します
		/// </summary>
		/// <param name="printerName">プリンタ名</param>
		/// <returns>成功ならキューの総数、プリンタが見つからなければ0</returns>
		protected static int GetNumberOfPrintJobs(string printerName)
		{
			// Matches the queue by FullName; a printer that is not found counts as zero jobs,
			// which CheckPrintStatus reads as an empty queue.
			var ps = new LocalPrintServer();
			PrintQueueCollection queues = ps.GetPrintQueues();
			PrintQueue queue = null;

			foreach (PrintQueue pq in queues)
			{
				if (pq.FullName == printerName)
				{
					queue = pq;
						break;
				}
			}
			int n = 0;
			if(queue!=null)
			{
				n = queue.NumberOfJobs;
			}
			queues.Dispose();
			ps.Dispose();
			return n;
		}

		/// <summary>
		/// デフォルトプリンタを設定する
		/// </summary>
		/// <param name="printerName">プリンタ名</param>
		/// <returns>成功ならｔｒｕｅ、失敗ならｆａｌｓｅ</returns>
		protected static bool SetDefaultPrinter(string printerName)
		{
			bool ret = false;
			ManagementObject printer = GetPrinterObject(printerName);
			if(printer!=null)
			{
				try
				{
					//デフォルトプリンタに設定
					ManagementBaseObject outParams = printer.InvokeMethod(
						"SetDefaultPrinter", null, null);
					// A nonzero returnValue from the WMI SetDefaultPrinter method means the change
					// was refused.
					if ((uint)outParams["returnValue"] != 0)
					{
						m_errMsg = Resources.ERR_SET_DEFAULT_PRINTER;
						return ret;
					}

					//日本語WinのIE8以前だけっぽいが、これを通すと
					//設定まで終わらない(非同期っぽい)ことがあるので、終わるまで待ち受けする
					using (PrintDocument pd = new PrintDocument())
					{
						int i = 0;
						// Checks up to 11 times with a one-second sleep between, about 10 seconds,
						// for the default to read back as the requested name, then fails.
						while(pd.PrinterSettings.PrinterName!=printerName)
						{
							i++;
							if(i>10)
							{
								m_errMsg = Resources.ERR_SET_DEFAULT_PRINTER;
								return false;
							}
							System.Threading.Thread.Sleep(1000);
						}
					}

				} 
				catch(Exception ex)
				{
					// An exception from WMI or the settings lookup becomes the message and a false
					// result.
					m_errMsg = ex.Message;
					return ret;
				}
				ret = true;
			}

			return ret;
		}
		#endregion
		#region タイマーイベント処理
		/// <summary>
		/// Runs every five seconds while the timer is enabled.
		/// </summary>
		public static void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			PrinterStatus ps;

			// Same lock as ThreadPrint, so a tick during submission waits; it also keeps
			// overlapping ticks from running together.
			lock (syncObject)
			{

				ps = CheckPrintStatus();
				OutputDebugString("プリンタ状態チェック完了:" + ps.ToString());

				if(ps != PrinterStatus.Running)
				{
					// The timer stops and the default printer is restored on both success and
					// error, before either event fires.
					m_timer.Enabled = false;
					UseVirtualPrinter(false);

					if(ps==PrinterStatus.Idling)
					{
						OnThreadPrintEnd(null, null);
					}
					else
					{
						// The message lists the source file of every XML still watched, and those
						// XML files are deleted.
						m_errMsg = Resources.ERR_PRINT;
						if(m_listXml!=null)
						{
							foreach (DictionaryEntry de in m_listXml)
							{
								m_errMsg += System.Environment.NewLine + de.Value;
								File.Delete(de.Key.ToString());
								OutputDebugString(Path.GetFileName(de.Key.ToString()) + ":制御XMLファイル削除完了");
							}
						}
						OnThreadError(null, null);
					}
				}
			}
		}

		/// <summary>
		/// プリンターの状態を調査する
		/// </summary>
		/// <returns>プリンターの状態</returns>
		protected static PrinterStatus CheckPrintStatus()
		{
			// Stays Idling unless one of the flag combinations below matches.
			PrinterStatus ret = PrinterStatus.Idling;
			ConfigStatus cs = ConfigStatus.None;
			List<string> keys = new List<string>();

			#region 稼動状況確認
			// Keys are copied first because the loop below removes entries from the Hashtable it
			// would otherwise be enumerating.
			foreach (string key in m_listXml.Keys)
				keys.Add(key);
			{
				string[] strArray = keys.ToArray();

				// 入力側Xmlの存在確認
				if(m_listXml!=null && m_listXml.Count>0)
				{
					foreach (string srcXml in strArray)
					{
						if(File.Exists(srcXml))
							cs |= ConfigStatus.Xml;
						else
						{
							// A vanished XML means the printer driver consumed it.
							m_listXml.Remove(srcXml);
							// カウント減算
							m_prevXmlCount--;
							OutputDebugString(Path.GetFileName(srcXml) + ":監視リスト削除完了");
						}
					}
				}
				// プリンター側ジョブキューの存在確認＆カウント数と出力Xmlの個数が同じか比較
				if(m_prevXmlCount == strArray.Length)
				{
					// The queue is read only when the last check's count, minus XMLs gone this
					// time, equals this snapshot; otherwise Job is assumed. Example: the first
					// check after start with 3 XMLs compares 0 with 3, so Job is set without
					// asking the spooler.
					if(GetNumberOfPrintJobs(PC_N_PRINTER) > 0)
						cs |= ConfigStatus.Job;
				}
				else
				{
					cs |= ConfigStatus.Job;
				}

				// カウント数更新
				m_prevXmlCount = strArray.Length;

				// 分割処理により生成された一時フォルダの有無
				if(Directory.Exists(Path.Combine(m_outputDir, PC_SPL_TMP)))
					cs |= ConfigStatus.Tmp;

				// 中間Xmlファイルが残存しているとき=プリンタドライバ未稼動
				// プリンタ側ジョブキューが空、かつ中間Xmlが存在しているとき=プリンタドライバ異常終了
				if(cs == ConfigStatus.Xml)
				{
					// Only Xml (0x01) means XML remains with no job and no temp folder, so the
					// driver is not consuming it.
					ret = PrinterStatus.Error;
				}
				// 中間Xml・プリンタジョブキューの両方存在しているとき=通常稼動中
				else if((cs & (ConfigStatus.Xml|ConfigStatus.Job)) == (ConfigStatus.Xml|ConfigStatus.Job))
				{
					// Xml and Job together, such as 0x03 or 0x07, mean normal running.
					ret = PrinterStatus.Running;
				}
				// 一時フォルダが存在するとき=分割処理稼動中
				else if((cs & ConfigStatus.Tmp) == ConfigStatus.Tmp)
				{
					// Tmp without both Xml and Job, such as 0x05, still counts as running.
					ret = PrinterStatus.Running;
				}
				// Anything else, such as Job alone (0x02) or None, stays Idling: every XML is gone
				// and no temp folder is left, whatever the queue holds.
				return ret;
			}
			#endregion
		}
		#endregion
		/// <summary>
		/// Bits that CheckPrintStatus gathers with |.
		/// </summary>
		[Flags]
		public enum ConfigStatus
		{
			None	= 0x00,
			Xml		= 0x01,
			Job		= 0x02,
			Tmp		= 0x04
		}
		/// <summary>
		/// Idling ends checking with OnThreadPrintEnd, Error ends it with OnThreadError, and
		/// Running keeps the timer going.
		/// </summary>
		public enum PrinterStatus
		{
			Idling	= 0x00,
			Running	= 0x01,
			Error	= 0x02
		}
		#region デバッグ用

		/// <summary>
		/// デバッグ用
		/// </summary>
		/// <param name="msg">メッセージ</param>
		public static void OutputDebugString(string msg)
		{
		}

		#endregion
	}
}
