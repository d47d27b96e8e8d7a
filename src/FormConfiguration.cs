/*
 * Binds six settings of the shared Program.Configuration object to labelled fields of the
 * record-edit form, from starting maximized to the FTP server details and the export catalog.
 */
namespace EldaVio
{
    /// <summary>Shows the program's settings and saves them to its config file.</summary>
    public class FormConfiguration : FormRecordEdit
    {
        public FormConfiguration() : base("Configurazione")
        {
            AddField(Program.Configuration, "StartMaximized", "Avvio a schermo intero");
            AddField(Program.Configuration, "FTPMDBServer", "Server FTP");
            AddField(Program.Configuration, "FTPMDBUsername", "Utente FTP");
            AddField(Program.Configuration, "FTPMDBPassword", "Password FTP");
            AddField(Program.Configuration, "FTPMDBSubfolder", "Cartella FTP");
            AddField(Program.Configuration, "ExportCatalog", "Catalogo di esportazione");
        }
    }
}
