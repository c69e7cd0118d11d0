/*
 * Checks that Print returns false and sets ERR_SET_DEFAULT_PRINTER as its message where the
 * virtual printer cannot be made the default, using a Word file in a fresh temp folder.
 */
using System.IO;
using PaperCreator.Properties;
using Xunit;

namespace PaperCreator.Tests
{
	public class PC_ContextTests
	{
		[Fact]
		public void Print_FailsWhereTheVirtualPrinterCannotBeMadeDefault()
		{
			string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			string file = Path.Combine(dir, "paper.docx");
			File.WriteAllText(file, "paper");

			PC_Context context = PC_Context.CreateInstance(dir);

			Assert.False(context.Print(new string[] { file }));
			Assert.Equal(Resources.ERR_SET_DEFAULT_PRINTER, context.LastErrMsg);
		}
	}
}
