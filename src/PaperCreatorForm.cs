/*
 * Provides the small main window that sends files passed on the command line to the virtual
 * printer. Load creates the temp work folder and the context and hooks the context's static
 * completion and error events. Shown prints the first instance's arguments, and a later launch
 * forwards its arguments through the public PrintPapers overload. The large icon switches to its
 * output image while printing and returns to normal on an immediate failure, or when the print
 * thread reports an end or an error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using PaperCreator.Properties;

namespace PaperCreator
{
	/// <summary>
	/// ペーパークリエータのメイン画面。渡されたファイルを PC_Context で仮想プリンタに出力する。
	/// </summary>
	public partial class PaperCreatorForm : Form
	{
		/// <summary>
		/// TEMPフォルダ下の作業フォルダ名
		/// </summary>
		private const string PC_WORK_DIR = "PaperCreator";

		/// <summary>
		/// Set in Load, so it stays null if Load closes the form before reaching CreateInstance.
		/// </summary>
		private PC_Context m_context = null;

		// コンストラクタ
		public PaperCreatorForm()
		{
			InitializeComponent();
		}

		private void PaperCreatorForm_Load(object sender, EventArgs e)
		{
			// For example, with a temp path of C:\Temp\ this becomes C:\Temp\PaperCreator.
			string outputDir = Path.Combine(Path.GetTempPath(), PC_WORK_DIR);
			try
			{
				// Does nothing if the folder already exists, so repeated starts reuse it.
				Directory.CreateDirectory(outputDir);
			}
			catch (Exception ex)
			{
				// Yes closes the window. No carries on and creates the context with a folder that
				// may not exist.
				if (MessageBox.Show(String.Format(Resources.ERR_CREATE_SAVE_FOLDER, ex.Message, ex.ToString()),
					Text, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
				{
					Close();
					return;
				}
			}

			m_context = PC_Context.CreateInstance(outputDir);
			// The events are static, so the handlers are attached to the type rather than to
			// m_context.
			PC_Context.OnThreadPrintEnd += new EventHandler(context_OnThreadPrintEnd);
			PC_Context.OnThreadError += new EventHandler(context_OnThreadError);
		}

		private void PaperCreatorForm_Shown(object sender, EventArgs e)
		{
			// 起動時に渡されたファイル（先頭はプログラム自身のパス）
			PrintPapers(Environment.GetCommandLineArgs().Skip(1).ToArray());
		}

		/// <summary>
		/// 二重起動時に渡されたファイルを印刷する
		/// </summary>
		public void PrintPapers(StartupNextInstanceEventArgs e)
		{
			// The next-instance command line already excludes the program path, so unlike Shown
			// nothing is skipped here.
			PrintPapers(e.CommandLine.ToArray());
		}

		/// <summary>
		/// 仮想プリンタに出力する
		/// </summary>
		private void PrintPapers(string[] files)
		{
			// An empty argument list leaves the icon unchanged and prints nothing.
			if (files.Length < 1)
			{
				return;
			}

			// The icon is switched first. It is set back either below on a synchronous failure or
			// later by the thread event handlers.
			pictureBoxTensou.Image = Resources.icon_tensou_out;
			// False means the request failed before the print thread took over, and LastErrMsg
			// holds the reason.
			if (!m_context.Print(files))
			{
				pictureBoxTensou.Image = Resources.icon_tensou;
				MessageBox.Show(m_context.LastErrMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// 印刷スレッドから呼ばれるので、画面スレッドに戻す
		private void context_OnThreadPrintEnd(object sender, EventArgs e)
		{
			// BeginInvoke queues the change on the UI thread without making the print thread wait
			// for it.
			BeginInvoke(new MethodInvoker(delegate
			{
				pictureBoxTensou.Image = Resources.icon_tensou;
			}));
		}

		private void context_OnThreadError(object sender, EventArgs e)
		{
			BeginInvoke(new MethodInvoker(delegate
			{
				pictureBoxTensou.Image = Resources.icon_tensou;
				// LastErrMsg is read when the delegate runs on the UI thread, not when the event
				// was raised.
				MessageBox.Show(m_context.LastErrMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}));
		}

		private void pictureBoxHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// Any failure to start the help file, such as a missing file, is shown as a
				// message instead of ending the app.
				Process.Start(Path.Combine(Application.StartupPath, PC_Context.PC_HELP_FILE));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void pictureBoxMin_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void pictureBoxExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each hover handler pair swaps in the "on" image on enter and restores the designer's
		/// "off" image on leave.
		/// </summary>
		private void pictureBoxHelp_MouseEnter(object sender, EventArgs e)
		{
			pictureBoxHelp.Image = Resources.help_on;
		}

		private void pictureBoxHelp_MouseLeave(object sender, EventArgs e)
		{
			pictureBoxHelp.Image = Resources.help_off;
		}

		private void pictureBoxMin_MouseEnter(object sender, EventArgs e)
		{
			pictureBoxMin.Image = Resources.min_on1;
		}

		private void pictureBoxMin_MouseLeave(object sender, EventArgs e)
		{
			pictureBoxMin.Image = Resources.min_off;
		}

		private void pictureBoxExit_MouseEnter(object sender, EventArgs e)
		{
			pictureBoxExit.Image = Resources.exit_on1;
		}

		private void pictureBoxExit_MouseLeave(object sender, EventArgs e)
		{
			pictureBoxExit.Image = Resources.exit_off;
		}
	}
}
