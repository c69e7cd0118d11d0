using System;
using System.Diagnostics;
using System.Text;
using System.Threading;


namespace PaperCreator
{

	/// <summary>
	/// Prints a PDF silently over DDE. Call Initialize first, then Execute, then Dispose, which
	/// sends AppExit, disconnects and uninitializes.
	/// </summary>
	public class PdfDdeClient : IDisposable
	{
		// specify the name of the dde server
		private const string ACROBAT = "AcroExch.Document";
		private const string ACRO_DDESERVER = "Acroview";

		// specify the dde topic
		private const string ACRO_DDETOPIC = "Control";

		private const int MAX_TIMEOUT = 10000; // 10 seconds
		private const int STEP_SIZE = 200; // .2 sec

		// DDE command string constants
		private const string DDE_CMD_STRING_PRINT_S = "[FilePrintSilent(\"";
		private const string DDE_CMD_STRING_E = "\")]";
		private const string DDE_CMD_STRING_END = "[AppExit()]";

		// members
		private bool _initialized;
		private bool _connected;
		private int _instance_id;
		private IntPtr _conversation_handle;
		private Process _acrobat;
		private Ddeml.DdeCallback _callback;
		private string _acro_svr;
		private string _filename;


		//---ctor---
		public PdfDdeClient(String fName)
		{
			// パブリックな情報を取得するために、HKEY_LOCAL_MACHINEを見る
			Microsoft.Win32.RegistryKey rKey = null;
			// Throws if this key cannot be opened, so a missing reader or no registry access stops
			// the work before any process starts.
			string sKeyName = @"SOFTWARE\Adobe\Acrobat Reader";


			// 取得対象の変数を入れる
			this._filename = fName;

			try
			{
				rKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKeyName);
			}
			catch (Exception)
			{
				//ADP クライアントがHKEY_LOCAL_MACHINEにアクセス出来ない場合を考慮
			}
			if (rKey == null)
			{
				throw new Exception(Properties.Resources.ERR_NO_PDF_READER);
			}

			try
			{

				//xxR + バージョン
				_acro_svr = ACRO_DDESERVER;
				// インストールされている管理しているバージョン情報を取得
				string[] pdfVersion = rKey.GetSubKeyNames();
				int pdfVerNum = 0;
				if (pdfVersion != null)
				{

					foreach (string pdfVer in pdfVersion)
					{
						// Subkey names are parsed as decimals and floored, e.g. "11.0" gives 11. A
						// name that is not numeric throws, and the exception is rethrown.
						int num = (int)Math.Floor(Decimal.Parse(pdfVer));
						if (num > pdfVerNum)
						{
							pdfVerNum = num;
						}
					}

					// 10以上なら通信先は、xxRX にアップグレードして通信を行わないといけない。
					if (pdfVerNum > 9)
					{
						// For versions 10 and up the DDE service name carries the major version,
						// e.g. "AcroviewR11"; for 9 and below the plain "Acroview" is used.
						_acro_svr = "AcroviewR" + pdfVerNum.ToString();
					}

				}


			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (rKey != null)
				{
					rKey.Close();
				}
			}


		}

		public void Initialize()
		{
			// Acrobatを立ち上げる
			_acrobat = new Process();
			_acrobat.StartInfo.FileName = this._filename;
			_acrobat.StartInfo.Verb = "open";
			_acrobat.StartInfo.CreateNoWindow = true;
			_acrobat.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
			// Waits until the reader can take input so that the DDE server is likely registered
			// before DdeConnect is called. When a running reader takes the file, no process is
			// started and the connect retries below do the waiting.
			if (_acrobat.Start())
			{
				_acrobat.WaitForInputIdle();
			}
			else
			{
				_acrobat = null;
			}

			// Start a DDE connection

			int id = 0;
			// The delegate is kept in a field so that it is not garbage collected while DDEML
			// still holds its pointer.
			_callback = new Ddeml.DdeCallback(_dde_call_back);

			// This client acts only as a client, so server transactions are refused.
			Ddeml.DdeInitialize(ref id, _callback, (uint)Ddeml.CALLBACK_FLAGS.CBF_FAIL_ALLSVRXACTIONS, 0);
			if (id == 0) throw new Exception("err!! DdeInitialize()");
			_instance_id = id;

			_initialized = true;

			if (!_initialized || _connected)
			{
				throw new Exception("err!!");
			}

			// ステータスが安定するまで、10秒チャレンジして、試行する。
			IntPtr lpszService = Ddeml.DdeCreateStringHandle(_instance_id, _acro_svr, 0);
			IntPtr lpszTopic = Ddeml.DdeCreateStringHandle(_instance_id, ACRO_DDETOPIC, 0);
			IntPtr connectionHandle = IntPtr.Zero;
			int count = 0;
			bool connected = false;
			// Retries up to 51 times (10000 / 200 + 1) with a 500 ms sleep between tries, so the
			// wait is about 25 seconds rather than 10.
			do
			{
				connectionHandle = Ddeml.DdeConnect(_instance_id, lpszService, lpszTopic, IntPtr.Zero);

				count++;
				Int32 err = Ddeml.DdeGetLastError(_instance_id);
				if (err == (int)Ddeml.ERR.NO_ERROR)
				{
					// 接続OK
					connected = true;
					break;
				}
				// リトライ
				Thread.Sleep(500);

			} while (count <= (MAX_TIMEOUT / STEP_SIZE));

			if (!connected)
			{
				connectionHandle = IntPtr.Zero;
			}


			// The string handles are needed only by DdeConnect and are freed whether or not it
			// connected.
			Ddeml.DdeFreeStringHandle(_instance_id, lpszTopic);
			Ddeml.DdeFreeStringHandle(_instance_id, lpszService);

			if (connectionHandle == IntPtr.Zero)
			{
				Int32 err = Ddeml.DdeGetLastError(_instance_id);
				throw new Exception(
					string.Format("err!! DdeConnect() error={0}", err));
			}
			_conversation_handle = connectionHandle;

			_connected = true;

		}

		public void Execute()
		{
			// Send the print command
			string s = null;   // command string
			byte[] b = null;    // command string converted to byte array
			Int32 pdwResult = 0; // ddeml specific
			IntPtr hDDEData;      // remote data handle

			s = DDE_CMD_STRING_PRINT_S + this._filename + DDE_CMD_STRING_E;                            // Compose DDE command string
			// Converted to null-terminated Shift-JIS so that Japanese file paths reach the reader
			// as it reads them; the length passed includes the terminator.
			b = Encoding.GetEncoding("shift_jis").GetBytes(s + "\0"); // convert to sjis byte array

			// ステータスが安定するまで、10秒チャレンジして、試行する。
			int count = 0;
			bool printed = false;
			do
			{
				hDDEData = Ddeml.DdeClientTransaction(b, b.Length,
					_conversation_handle,
					IntPtr.Zero,
					(uint)Ddeml.CF.TEXT, (uint)Ddeml.XTYP.XTYP_EXECUTE,
					999999999,
					ref pdwResult);

				count++;
				Int32 err = Ddeml.DdeGetLastError(_instance_id);
				// Only a BUSY error triggers another try; any other result counts as done, and
				// success is then judged by the returned data handle.
				if (err != (int)Ddeml.ERR.BUSY)
				{
					// 印刷OK
					printed = true;
					break;
				}
				// リトライ
				Thread.Sleep(500);

			} while (count <= (MAX_TIMEOUT / STEP_SIZE));

			if (!printed)
			{
				hDDEData = IntPtr.Zero;
			}

			if (hDDEData == IntPtr.Zero)
			{
				Int32 err = Ddeml.DdeGetLastError(_instance_id);
				throw new Exception(
					string.Format("err!! DdeClientTransaction() error=0x{0:x}", err));
			}
		}



		public void Dispose()
		{
			// Order matters: AppExit needs the live conversation, and DdeUninitialize comes last.
			// After a failed connect only the DDE instance is released.
			if (_connected)
			{
				Exit();
				Disconnect();
			}
			if (_initialized)
			{
				Uninitialize();
			}
		}

		public void Exit()
		{
			// Send the Quit command
			string s = null;   // command string
			byte[] b = null;    // command string converted to byte array
			Int32 pdwResult = 0; // ddeml specific
			IntPtr hDDEData = IntPtr.Zero;      // remote data handle

			s = DDE_CMD_STRING_END;                            // Compose DDE command string
			b = Encoding.GetEncoding("shift_jis").GetBytes(s + "\0"); // convert to sjis byte array

			hDDEData = Ddeml.DdeClientTransaction(b, b.Length,
					_conversation_handle,
					IntPtr.Zero,
					(uint)Ddeml.CF.TEXT, (uint)Ddeml.XTYP.XTYP_EXECUTE,
					60000,
					ref pdwResult);

			// Waits with no timeout for the reader process started by Initialize to exit after AppExit.
			if (_acrobat != null)
			{
				_acrobat.WaitForExit();
			}

		}

		public void Disconnect()
		{
			if (!_initialized || !_connected)
			{
				throw new Exception("err!!");
			}

			Ddeml.DdeDisconnect(_conversation_handle);
			_connected = false;
		}

		public void Uninitialize()
		{
			if (!_initialized)
			{
				throw new Exception("err!!");
			}

			Ddeml.DdeUninitialize(_instance_id);
			_initialized = false;
		}

		private IntPtr _dde_call_back(int uType, int uFmt,
			IntPtr hConv, IntPtr hsz1, IntPtr hsz2,
			IntPtr hData, IntPtr dwData1, IntPtr dwData2)
		{
			// Returns nothing for every transaction, since this client handles no server
			// callbacks.
			return IntPtr.Zero;
		}
	}

}
