#pragma warning disable 1591

namespace PaperCreator
{
    using Microsoft.VisualBasic.ApplicationServices;

internal class PC_AppForm : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
    
    public PC_AppForm() {
        EnableVisualStyles = true;
        IsSingleInstance = true;
        MainForm = new PaperCreatorForm();
        StartupNextInstance +=  new Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventHandler(this.PC_AppForm_StartupNextInstance);
    }

    /// <summary>
    /// PC_AppFormのPC_AppForm_StartupNextInstanceイベントハンドラです
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベントデータ</param>
    private void PC_AppForm_StartupNextInstance(object sender, StartupNextInstanceEventArgs e) {
        ((PaperCreatorForm)this.MainForm).PrintPapers(e);
    }
}
}
#pragma warning restore 1591
