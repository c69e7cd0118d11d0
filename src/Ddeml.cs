/*
 * Declares the small set of user32 DDEML functions and constants a DDE client needs. The expected
 * call order is: initialize an instance with a callback, create string handles for service and
 * topic, connect, send an execute transaction, then disconnect, free the handles and uninitialize.
 * DdeGetLastError reports why a call on the instance failed. String handles go through the ANSI
 * entry point, so managed strings are marshalled as ANSI bytes.
 */
using System;
using System.Runtime.InteropServices;


namespace PaperCreator
{
	/// <summary>
	/// user32.dll の DDEML 宣言（PdfDdeClient が使うもののみ）。
	/// 文字列は ANSI のエントリポイントで渡す（コードページ 0、Shift-JIS のコマンド）。
	/// </summary>
	internal static class Ddeml
	{
		/// <summary>
		/// DDEML のコールバック
		/// </summary>
		public delegate IntPtr DdeCallback(int uType, int uFmt,
			IntPtr hConv, IntPtr hsz1, IntPtr hsz2,
			IntPtr hData, IntPtr dwData1, IntPtr dwData2);

		/// <summary>
		/// Passed to DdeInitialize, this flag makes the instance fail every server transaction, so
		/// it acts only as a client.
		/// </summary>
		public enum CALLBACK_FLAGS
		{
			CBF_FAIL_ALLSVRXACTIONS = 0x0003F000
		}

		public enum ERR
		{
			NO_ERROR = 0,
			/// <summary>
			/// DMLERR_BUSY, read from DdeGetLastError when the server is still busy with an earlier
			/// transaction.
			/// </summary>
			BUSY = 0x4001
		}

		public enum CF
		{
			TEXT = 1
		}

		public enum XTYP
		{
			/// <summary>
			/// Transaction type for sending a command string to the server.
			/// </summary>
			XTYP_EXECUTE = 0x4050
		}

		[DllImport("user32.dll", EntryPoint = "DdeInitializeA")]
		public static extern uint DdeInitialize(ref int pidInst, DdeCallback pfnCallback, uint afCmd, uint ulRes);

		[DllImport("user32.dll", EntryPoint = "DdeCreateStringHandleA", CharSet = CharSet.Ansi)]
		public static extern IntPtr DdeCreateStringHandle(int idInst, string psz, int iCodePage);

		[DllImport("user32.dll")]
		public static extern IntPtr DdeConnect(int idInst, IntPtr hszService, IntPtr hszTopic, IntPtr pCC);

		[DllImport("user32.dll")]
		public static extern int DdeGetLastError(int idInst);

		[DllImport("user32.dll")]
		public static extern bool DdeFreeStringHandle(int idInst, IntPtr hsz);

		/// <summary>
		/// pdwResult receives the server's transaction status, and dwTimeout is in milliseconds.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr DdeClientTransaction(byte[] pData, int cbData, IntPtr hConv, IntPtr hszItem,
			uint wFmt, uint wType, int dwTimeout, ref int pdwResult);

		[DllImport("user32.dll")]
		public static extern bool DdeDisconnect(IntPtr hConv);

		[DllImport("user32.dll")]
		public static extern bool DdeUninitialize(int idInst);
	}

}
