namespace EldaVio
{
    /// <summary>FNOMCeO data from an .xlsx: codice fiscale, cognome, nome, albo.</summary>
    public class FormETFImport : FormXlsImport
    {
        public FormETFImport() : base("Importa da file Excel", "fnomceo", "codicefiscale", "cognome", "nome", "albo")
        {
        }
    }
}
