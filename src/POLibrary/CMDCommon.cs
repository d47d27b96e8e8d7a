/*
 * Static helpers that each build a SqlFilter from their arguments and run one select.
 * SendMailAttestatoSessione loads a session's participants and queues their certificates through
 * two web services. SpoolerUtils builds the JSON parameters of the certificate mail template and
 * reads the course title from the database on each call.
 */
using System;
using System.Data;
using POLibrary.Model.DataAccessLayer;
using TCS.Desk.Code.Utils;

namespace POLibrary.Model
{
    /// <summary>
    /// Queries shared by the dialogs. Each filter argument at its "any" value (0, empty,
    /// MinValue, -1 for flags) filters nothing.
    /// </summary>
    public static class CMDCommon
    {
        public static bool isTestEnvironment()
        {
            // Only the exact text "true" counts; "True" or "1" give false, since the comparison is
            // ordinal.
            return DAL.Setting("TestEnvironment") == "true";
        }

        public static string EnvironmentDescription()
        {
            return DAL.Setting("EnvironmentDescription") ?? string.Empty;
        }

        public static DataTable ACSGet(int id, int idCorso, string descrizione, DateTime dataInizioDal, DateTime dataInizioAl, DateTime dataFineDal, DateTime dataFineAl,
            int numeroPartecipanti, int numeroOverbooking, string sede, string indirizzo, int crediti, int elementoDidattico, int selezionabile, int isOnAir)
        {
            // Each date bound is its own condition with its own operator, so setting only
            // dataInizioDal gives an open-ended range from that day; the last three flags take -1
            // as any, so 0 there keeps only rows with 0.
            return new SqlFilter().Add("id", id).Add("idcorso", idCorso).Add("descrizione", descrizione)
                .Add("datainizio", dataInizioDal, DateTime.MinValue, ">=").Add("datainizio", dataInizioAl, DateTime.MinValue, "<=")
                .Add("datafine", dataFineDal, DateTime.MinValue, ">=").Add("datafine", dataFineAl, DateTime.MinValue, "<=")
                .Add("numeropartecipanti", numeroPartecipanti).Add("numerooverbooking", numeroOverbooking).Add("sede", sede).Add("indirizzo", indirizzo)
                .Add("crediti", crediti).Add("elementodidattico", elementoDidattico, -1).Add("selezionabile", selezionabile, -1).Add("isonair", isOnAir, -1)
                .Query("select * from corsisessioni", "datainizio, id");
        }

        public static DataTable ANCGet(int idCorso)
        {
            // idCorso filters the id column of corsi, so 0 lists every course, latest start first.
            return new SqlFilter().Add("id", idCorso).Query("select id, titolo, datainizio, datafine from corsi", "datainizio desc, id");
        }

        public static DataTable ARSGet(int id, int idCorso, int idRelatore, string fileCurriculum, int tipoRelatore)
        {
            // The a. prefixes are needed because relatori, joined in the select, also has an id
            // column; nominativo is the surname, a space, then the name.
            return new SqlFilter().Add("a.id", id).Add("a.idcorso", idCorso).Add("a.idrelatore", idRelatore).Add("a.filecurriculum", fileCurriculum).Add("a.tiporelatore", tipoRelatore)
                .Query("select a.id, a.idcorso, a.idrelatore, r.cognome || ' ' || r.nome as nominativo, a.filecurriculum, a.tiporelatore from corsirelatori a join relatori r on r.id = a.idrelatore", "a.id");
        }

        /// <summary>
        /// The badge swipes of a session: tipo 1 each person's first entry, 2 every swipe, 3 the
        /// people whose last swipe is an entry.
        /// </summary>
        public static DataTable PresenzeInSalaGet(int id, int idSessione, int idCorso, int tipo)
        {
            SqlFilter filter = new SqlFilter().Add("t.id", id).Add("t.idsessione", idSessione).Add("s.idcorso", idCorso);
            // Ties the subqueries to the outer row's session and fiscal code, so each swipe is
            // compared only with the same person's swipes in that session.
            string same = "from timbrature x where x.idsessione = t.idsessione and x.codicefiscale = t.codicefiscale";
            // Tipo 1 keeps an entry whose time equals the person's earliest entry; two entries at
            // that same time both stay.
            if (tipo == 1) filter.Raw("t.operazione = 'Ingresso' and t.orario = (select min(x.orario) " + same + " and x.operazione = 'Ingresso')");
            // Tipo 3 keeps an entry only when no swipe of that person is later, so anyone whose
            // last swipe is an exit drops out; any tipo other than 1 and 3 adds no condition.
            if (tipo == 3) filter.Raw("t.operazione = 'Ingresso' and t.orario = (select max(x.orario) " + same + ")");
            // The left join keeps swipes with no matching participant row, with Nome and Cognome
            // empty; the quoted aliases keep names such as CodiceFiscale in mixed case, which
            // PostgreSQL would fold to lower case if unquoted.
            return filter.Query("select t.id as \"Id\", t.codicefiscale as \"CodiceFiscale\", p.nome as \"Nome\", p.cognome as \"Cognome\", t.orario as \"Ingresso\", t.operazione as \"Operazione\" " +
                "from timbrature t join corsisessioni s on s.id = t.idsessione left join partecipanti p on p.idsessione = t.idsessione and p.codicefiscale = t.codicefiscale", "t.orario, t.id");
        }

        /// <summary>
        /// Queues each participant's certificate (idPartecipante -1: all of the session) to the
        /// participant and to the secretariat; a certificate that can't be made is logged.
        /// The session id always filters: 0 finds no participant.
        /// </summary>
        public static void SendMailAttestatoSessione(int idCorso, int idSessione, int idPartecipante)
        {
            DataTable dt = new SqlFilter().Add("idcorso", idCorso).Add("idsessione", idSessione, null).Add("id", idPartecipante, -1).Query("select id from partecipanti", "id");
            using (POWS.SecureWS pows = new POWS.SecureWS())
            using (POWebWS.WebWebService powebws = new POWebWS.WebWebService())
            {
                string segreteriaMail = pows.GetConfig("SegreteriaECMMail");
                foreach (DataRow dr in dt.Rows)
                {
                    CMDANP anp = new CMDANP();
                    anp.Load(Convert.ToInt32(dr["id"]));
                    string fileName = "";
                    // fileName starts empty and is passed by ref; any text the call puts there
                    // skips the participant and becomes the log entry.
                    byte[] data = powebws.GetBytesOfANPAttestato(anp.Id, ref fileName);
                    if (fileName.Length > 0)
                    {
                        LogUtils.Instance.ReportError("Attestato non inviato a " + anp.Nome + " " + anp.Cognome + ": " + fileName, null);
                        continue;
                    }
                    // Both mails use the same template, parameters and attachment, so the
                    // secretariat gets a copy of what the participant gets.
                    string par = Emails.SpoolerUtils.GetParams_CourseCertificate(anp);
                    pows.MailBoxSetAtt(0, anp.Mail, "coursecertificate.html", par, 0, data, false);
                    pows.MailBoxSetAtt(0, segreteriaMail, "coursecertificate.html", par, 0, data, false);
                }
            }
        }
    }

    /// <summary>Web users.</summary>
    public static class CMDSYNManager
    {
        /// <summary>
        /// Same order as UserGet's parameters: value i filters column UserColumns[i]. Of the 35
        /// entries, the last four, from index 31, are the flag columns.
        /// </summary>
        private static readonly string[] UserColumns =
        {
            "id", "codicefiscale", "nome", "cognome", "idstato", "numordine", "numodontoiatra", "indirizzo", "localita", "cap", "provincia",
            "telefono", "telefonoalternativo", "fax", "cellulare", "email", "pec", "username", "datanascita", "dataregistrazione",
            "luogonascita", "sesso", "note", "annolaurea", "annoabilitazione", "annoiscrizione", "idspecializzazione",
            "universita", "specializzazione", "titolo", "qualifica", "abilitato", "rifiutato", "richiestainattesa", "newsletter"
        };

        /// <summary>Each argument filters the column of the same place; the last four are flags (-1: any).</summary>
        public static DataTable UserGet(int id, string codiceFiscale, string nome, string cognome, int idStato, string numOrdine, string numOdontoiatra,
            string indirizzo, string localita, string cap, string provincia, string telefono, string telefonoAlternativo, string fax, string cellulare,
            string email, string pec, string username, DateTime dataNascita, DateTime dataRegistrazione, string luogoNascita, string sesso, string note,
            int annoLaurea, int annoAbilitazione, int annoIscrizione, int idSpecializzazione, string universita, string specializzazione, string titolo,
            string qualifica, int abilitato, int rifiutato, int richiestaInAttesa, int newsletter)
        {
            object[] values =
            {
                id, codiceFiscale, nome, cognome, idStato, numOrdine, numOdontoiatra, indirizzo, localita, cap, provincia, telefono, telefonoAlternativo,
                fax, cellulare, email, pec, username, dataNascita, dataRegistrazione, luogoNascita, sesso, note, annoLaurea, annoAbilitazione,
                annoIscrizione, idSpecializzazione, universita, specializzazione, titolo, qualifica, abilitato, rifiutato, richiestaInAttesa, newsletter
            };
            SqlFilter filter = new SqlFilter();
            for (int i = 0; i < values.Length; i++)
            {
                // Indexes 0 to 30 use the default any value and the flags use -1, so abilitato 1
                // with the other flags at -1 lists only enabled users, and abilitato 0 lists only
                // the others.
                if (i < 31) filter.Add(UserColumns[i], values[i]);
                else filter.Add(UserColumns[i], values[i], -1);
            }
            return filter.Query("select * from utentiweb", "cognome, nome, id");
        }
    }
}

namespace POLibrary.Emails
{
    /// <summary>The template parameters of the certificate mails, as JSON.</summary>
    public static class SpoolerUtils
    {
        private static string CourseTitle(int idCorso)
        {
            // If the scalar comes back null or DBNull, Convert.ToString gives empty text, so Corso
            // is empty.
            return Convert.ToString(DAL.Scalar("select titolo from corsi where id = @p0", idCorso));
        }

        public static string GetParams_CourseCertificate(Model.CMDANP anp)
        {
            // Serialised as {"Nome":…,"Cognome":…,"Corso":…}; the keys come from the anonymous
            // type's member names, so renaming a member changes the key sent.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { anp.Nome, anp.Cognome, Corso = CourseTitle(anp.IdCorso) });
        }

        public static string GetParams_CourseCertificate(Model.CMDARS ars, Model.CMDANR anr)
        {
            // Gives the same three keys as the other overload, with the name taken from anr and
            // the course from ars.IdCorso.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { anr.Nome, anr.Cognome, Corso = CourseTitle(ars.IdCorso) });
        }
    }
}
