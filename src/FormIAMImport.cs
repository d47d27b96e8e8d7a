namespace EldaVio
{
    /// <summary>Members from an .xlsx: codice fiscale, cognome, nome, numero iscrizione, email.</summary>
    public class FormIAMImport : FormXlsImport
    {
        public FormIAMImport() : base("Importa Iscritti", "iscritti", "codicefiscale", "cognome", "nome", "numeroiscrizione", "email")
        {
        }
    }
}
