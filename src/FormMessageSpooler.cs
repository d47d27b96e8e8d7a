using POLibrary.Model;

namespace EldaVio
{
    /// <summary>Edits a website message: title, text and publication date.</summary>
    public class FormMessageSpooler : FormRecordEdit
    {
        public FormMessageSpooler(CMDDATMessageSpooler message) : base("Messaggio")
        {
            AddField(message, "Titolo", "Titolo");
            AddField(message, "Testo", "Testo");
            AddField(message, "DataPubblicazione", "Data Pubblicazione");
        }
    }
}
