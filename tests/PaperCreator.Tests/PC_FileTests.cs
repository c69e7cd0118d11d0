/*
 * Tests how the factory maps file extensions to paper classes, the control XML a paper writes and
 * deletes, the check that refuses to run while Word is running, and how printing fails for a PDF
 * with no reader and for a missing file. Each test works in its own randomly named temp folder, so
 * runs do not share files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using PaperCreator.Properties;
using Xunit;

namespace PaperCreator.Tests
{
	public class PC_FileTests
	{
		private static string CreateWorkDir()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		/// <summary>
		/// Upper-case A.DOCX still maps to Word, so matching ignores case. An unknown, missing or
		/// empty extension falls back to PC_FileBase.
		/// </summary>
		[Theory]
		[InlineData("a.doc", typeof(PC_FileWord))]
		[InlineData("a.docx", typeof(PC_FileWord))]
		[InlineData("A.DOCX", typeof(PC_FileWord))]
		[InlineData("a.xls", typeof(PC_FileExcel))]
		[InlineData("a.xlsx", typeof(PC_FileExcel))]
		[InlineData("a.ppt", typeof(PC_FilePowerPoint))]
		[InlineData("a.pptx", typeof(PC_FilePowerPoint))]
		[InlineData("a.bmp", typeof(PC_FileImage))]
		[InlineData("a.jpg", typeof(PC_FileImage))]
		[InlineData("a.jpeg", typeof(PC_FileImage))]
		[InlineData("a.png", typeof(PC_FileImage))]
		[InlineData("a.gif", typeof(PC_FileImage))]
		[InlineData("a.tif", typeof(PC_FileImage))]
		[InlineData("a.tiff", typeof(PC_FileImage))]
		[InlineData("a.pdf", typeof(PC_FilePdf))]
		[InlineData("a.txt", typeof(PC_FileBase))]
		[InlineData("a", typeof(PC_FileBase))]
		[InlineData("", typeof(PC_FileBase))]
		public void Factory_GivesEachExtensionItsClass(string fileName, Type expected)
		{
			// The "work" folder is never created, so construction does not touch the output
			// folder.
			Assert.Equal(expected, PC_Factory.CreatePaperFile("work", fileName).GetType());
		}

		[Theory]
		[InlineData("paper.docx", false)]
		[InlineData("slides.pptx", true)]
		public void CreateConfigFile_WritesTheControlXml(string fileName, bool hasPptInfo)
		{
			string dir = CreateWorkDir();
			string file = Path.Combine(dir, fileName);
			PC_FileBase paper = PC_Factory.CreatePaperFile(dir, file);

			// The paper's own error message is passed as the failure text.
			Assert.True(paper.CreateConfigFile(), paper.LastErrMsg);
			// The XML file is written into the output folder given to the factory.
			Assert.Equal(dir, Path.GetDirectoryName(paper.XmlFileName));
			XElement root = XDocument.Load(paper.XmlFileName).Root;
			Assert.Equal("papercreator", root.Name.LocalName);
			// docpath holds the full document path exactly as it was passed in.
			Assert.Equal(file, root.Element("create").Element("docpath").Value);
			// The raw text is checked, which confirms that no namespace declaration is written at
			// all.
			Assert.DoesNotContain("xmlns", File.ReadAllText(paper.XmlFileName));
			// Only the PowerPoint case writes a pptinfo element.
			Assert.Equal(hasPptInfo, root.Element("pptinfo") != null);

			paper.DeleteConfigFile();
			Assert.False(File.Exists(paper.XmlFileName));
		}

		[Fact]
		public void CheckStatus_RefusesWhileWordRuns()
		{
			string dir = CreateWorkDir();
			string winword = Path.Combine(dir, "WINWORD");
			// A copy of sleep named WINWORD gives a process whose name matches Word's, so the
			// check finds it by that name.
			File.Copy("/bin/sleep", winword);
			PC_FileWord paper = new PC_FileWord(dir, Path.Combine(dir, "paper.doc"));

			// The argument 30 keeps the process alive for 30 seconds, which is long enough for the
			// assertions.
			Process word = Process.Start(new ProcessStartInfo(winword, "30") { UseShellExecute = false });
			try
			{
				Assert.False(paper.CheckStatus());
				Assert.Equal(String.Format(Resources.ERR_MS_OFFICE_RUNNING, "Microsoft Word"), paper.LastErrMsg);
			}
			finally
			{
				// The test kills the process and waits for it to exit, so the final check sees no
				// Word process.
				word.Kill();
				word.WaitForExit();
			}
			// Once the process has gone, the same paper passes the check.
			Assert.True(paper.CheckStatus());
		}

		[Fact]
		public void PrintPaperFile_PdfFailsWithoutAReader()
		{
			string dir = CreateWorkDir();
			PC_FileBase paper = PC_Factory.CreatePaperFile(dir, Path.Combine(dir, "paper.pdf"));

			// The test environment has no PDF reader, so creating the DDE client fails.
			Assert.False(paper.PrintPaperFile());
			Assert.Contains(Resources.ERR_NO_PDF_READER, paper.LastErrMsg);
			// The message ends with the bare file name, not the full path.
			Assert.Contains("paper.pdf", paper.LastErrMsg);
		}

		[Fact]
		public void PrintPaperFile_FailsForAMissingFile()
		{
			string dir = CreateWorkDir();
			PC_FileBase paper = PC_Factory.CreatePaperFile(dir, Path.Combine(dir, "missing.txt"));

			Assert.False(paper.PrintPaperFile());
			// A file that does not exist makes printing fail, and its name appears in the message.
			Assert.Contains("missing.txt", paper.LastErrMsg);
		}
	}
}
