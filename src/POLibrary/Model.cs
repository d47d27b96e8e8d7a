/*
 * Builds the program's data model on top of DAL. CMDDATOperator checks a user name and password
 * against the operatori table and keeps the user's grant bits, which HasSomeGrant tests against a
 * bit mask. The DbRecord subclasses only name a table and declare its columns as properties, and
 * they inherit loading, saving and deleting. CMDATTAttachment stores a file's bytes in allegati
 * and writes its name onto the session or speaker row chosen by its reference. ConfigElem reads
 * one value of the configurazione table, and RestRequest performs HTTP GETs.
 */
using System;
using System.Data;
using System.IO;
using POLibrary.Model.DataAccessLayer;
using POLibrary.Model.Types;

namespace POLibrary.Model
{
    /// <summary>The logged operator; UserName is empty and UserGrant 0 when nobody is logged in.</summary>
    public class CMDDATOperator
    {
        public string UserName { get; private set; } = string.Empty;
        public int UserGrant { get; private set; }

        /// <summary>
        /// True when any bit of mask is set in UserGrant. With UserGrant 5 (bits 0 and 2), mask 2
        /// gives false and mask 6 gives true; mask 0 always gives false.
        /// </summary>
        public bool HasSomeGrant(int mask)
        {
            return (UserGrant & mask) != 0;
        }

        /// <summary>Fills the operator from the row with that user name and password.</summary>
        public bool Login(string userName, string password)
        {
            // PostgreSQL computes md5 of the given password, and the result is compared with the
            // password column.
            DataTable dt = DAL.Query("select username, usergrant from operatori where username = @p0 and password = md5(@p1)", userName, password);
            // A failed login leaves the previous UserName and UserGrant in place.
            if (dt.Rows.Count == 0) return false;
            UserName = dt.Rows[0]["username"].ToString();
            // A NULL usergrant makes Convert.ToInt32 throw, and by then UserName has already been
            // changed.
            UserGrant = Convert.ToInt32(dt.Rows[0]["usergrant"]);
            return true;
        }
    }

    public class CMDUser
    {
        public class Field
        {
            /// <summary>
            /// Each member is one bit, from 0 to 27, so grants combine with | into one int and stay
            /// below its sign bit.
            /// </summary>
            [Flags]
            public enum UserGrant
            {
                USER_MANAGER = 1 << 0, NEWSLETTER_USER = 1 << 1, NEWSLETTER_COMMISSIONE10_MANAGER = 1 << 2, WEB_MANAGER = 1 << 3,
                FILE_MANAGER = 1 << 4, NEWS_MANAGER = 1 << 5, REGULATIONS_MANAGER = 1 << 6, FRONTPAGE_MANAGER = 1 << 7,
                CIRCULAR_MANAGER = 1 << 8, MEDICAL_SCHOOL_MANAGER = 1 << 9, FRONTPAGE_MESSAGE_MANAGER = 1 << 10, PEC_MANAGER = 1 << 11,
                TRANSPARENCY_MANAGER = 1 << 12, MED_PHARM_WINDOW_MANAGER = 1 << 13, ECM_MANAGER = 1 << 14, MAGAZINE_MANAGER = 1 << 15,
                CLINICAL_CASES_MANAGER = 1 << 16, ANC_MANAGER = 1 << 17, SO_MANAGER = 1 << 18, BACKOFFICE_SO = 1 << 19,
                QUERY_BROWSER = 1 << 20, WEBSTATISTICS_MANAGER = 1 << 21, CMD_MANAGER = 1 << 22, OPERATOR_MANAGER = 1 << 23,
                ISCRITTI_MANAGER = 1 << 24, SMARTCARD_MANAGER = 1 << 25, ETF_MANAGER = 1 << 26, SEGNALAZIONI_ABUSI = 1 << 27
            }
        }
    }

    /// <summary>A session of a course.</summary>
    public class CMDACS : DbRecord
    {
        protected override string Table { get { return "corsisessioni"; } }
        public int IdCorso { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// These initializers give a new session today's dates and Selezionabile 1. Load keeps them
        /// whenever the column is NULL.
        /// </summary>
        public DateTime DataInizio { get; set; } = DateTime.Today;
        public DateTime DataFine { get; set; } = DateTime.Today;
        public int ElementoDidattico { get; set; }
        public int NumeroPartecipanti { get; set; }
        public int Selezionabile { get; set; } = 1;
        public string Sede { get; set; }
        public string Indirizzo { get; set; }
        public int NumeroOverbooking { get; set; }
        public int IsOnAir { get; set; }
        /// <summary>
        /// Holds the file name that CMDATTAttachment.Save writes for a CorsiSessioni reference;
        /// Disassocia clears it.
        /// </summary>
        public string Attachments { get; set; }
    }

    /// <summary>A speaker on a course.</summary>
    public class CMDARS : DbRecord
    {
        protected override string Table { get { return "corsirelatori"; } }
        public int IdCorso { get; set; }
        public int IdRelatore { get; set; }
        /// <summary>
        /// Written by CMDATTAttachment for any reference other than CorsiSessioni.
        /// </summary>
        public string FileCurriculum { get; set; }
        public int TipoRelatore { get; set; }
        public int IdSessione { get; set; }
        /// <summary>
        /// Its private setter keeps it out of the columns, so only Load fills it and Save never
        /// stores it.
        /// </summary>
        public string Nominativo { get; private set; }

        public CMDARS()
        {
        }

        /// <summary>
        /// A non-zero id makes a later Save update that row rather than insert a new one.
        /// Nominativo stays null until Load.
        /// </summary>
        public CMDARS(int id, int idCorso, int idRelatore, string fileCurriculum, int tipoRelatore, int idSessione)
        {
            Id = id;
            IdCorso = idCorso;
            IdRelatore = idRelatore;
            FileCurriculum = fileCurriculum;
            TipoRelatore = tipoRelatore;
            IdSessione = idSessione;
        }

        public override bool Load(int id)
        {
            if (!base.Load(id)) return false;
            // In PostgreSQL, || yields NULL when nome or cognome is NULL, and a missing speaker
            // gives no row. Convert.ToString turns both the DBNull and the null into an empty
            // string.
            Nominativo = Convert.ToString(DAL.Scalar("select cognome || ' ' || nome from relatori where id = @p0", IdRelatore));
            return true;
        }
    }

    /// <summary>A speaker.</summary>
    public class CMDANR : DbRecord
    {
        protected override string Table { get { return "relatori"; } }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string Email { get; set; }
    }

    /// <summary>A participant of a course session.</summary>
    public class CMDANP : DbRecord
    {
        protected override string Table { get { return "partecipanti"; } }
        public int IdCorso { get; set; }
        public int IdSessione { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string CodiceFiscale { get; set; }
        public string Mail { get; set; }
    }

    /// <summary>
    /// A file linked to a session (its Attachments) or to a speaker row (its FileCurriculum):
    /// Save stores the content and the name on the record (and fails, storing nothing, when the
    /// record doesn't exist), Disassocia clears both.
    /// </summary>
    public class CMDATTAttachment
    {
        public CMDDATTipoAllegati Tipo { get; private set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public CMDDATReferenceAllegato Reference { get; private set; }
        /// <summary>
        /// Kept as text and parsed with int.Parse for the row update, so a non-numeric value makes
        /// Save and Disassocia fail through their catch blocks.
        /// </summary>
        public string ReferenceId { get; private set; }
        public string GetLastError { get; private set; }

        public CMDATTAttachment(CMDDATTipoAllegati tipo, string fileName, string filePath, CMDDATReferenceAllegato reference, string referenceId)
        {
            Tipo = tipo;
            FileName = fileName;
            FilePath = filePath;
            Reference = reference;
            ReferenceId = referenceId;
        }

        private string ReferenceUpdate
        {
            // CorsiSessioni targets corsisessioni.attachments, and any other reference, ANRARS
            // included, targets corsirelatori.filecurriculum. @p0 is the file name (null to clear
            // it) and @p1 is the row id.
            get { return Reference == CMDDATReferenceAllegato.CorsiSessioni ? "update corsisessioni set attachments = @p0 where id = @p1" : "update corsirelatori set filecurriculum = @p0 where id = @p1"; }
        }

        public bool Save()
        {
            try
            {
                // The file is read before any statement runs, so a missing or unreadable file
                // fails without touching the database.
                byte[] contenuto = File.ReadAllBytes(FilePath);
                if (DAL.Execute(ReferenceUpdate, FileName, int.Parse(ReferenceId)) == 0)
                {
                    GetLastError = "Record " + ReferenceId + " inesistente.";
                    return false;
                }
                // This insert runs on its own connection after the update above. If it fails, the
                // file name already written on the row stays there.
                DAL.Execute("insert into allegati (tipo, riferimento, idriferimento, nomefile, contenuto) values (@p0, @p1, @p2, @p3, @p4)",
                    (int)Tipo, (int)Reference, ReferenceId, FileName, contenuto);
                return true;
            }
            catch (Exception exc)
            {
                GetLastError = exc.Message;
                return false;
            }
        }

        public bool Disassocia()
        {
            try
            {
                // Removes every allegati row for this reference and id, whatever its file name,
                // then sets the row's column to NULL. Matching nothing still returns true.
                DAL.Execute("delete from allegati where riferimento = @p0 and idriferimento = @p1", (int)Reference, ReferenceId);
                DAL.Execute(ReferenceUpdate, null, int.Parse(ReferenceId));
                return true;
            }
            catch (Exception exc)
            {
                GetLastError = exc.Message;
                return false;
            }
        }
    }

    /// <summary>A website message; Tipo is its section (MessageType), 0 for a mail sent from XLS.</summary>
    public class CMDDATMessageSpooler : DbRecord
    {
        public enum MessageType
        {
            /// <summary>
            /// Values are numbered from 1 in declaration order, so CMD_WEB_SITE_MENU is 26.
            /// Inserting or reordering members changes what each stored Tipo number means.
            /// </summary>
            CMD_NEWS = 1, CMD_REGULATIONS, CMD_FRONTPAGE, CMD_CIRCULARS, CMD_MEDICAL_SCHOOL, CMD_PHARMA_VIGILANCE,
            CMD_TRANSPARENCY_CONSULTATIONS, CMD_TRANSPARENCY_PERSONNEL, CMD_TRANSPARENCY_COMPETITIONS, CMD_TRANSPARENCY_OTHER_CONTENTS,
            CMD_TRANSPARENCY_WORK_ACTIVITIES, CMD_TRANSPARENCY_GENERAL_RULES, CMD_TRANSPARENCY_MEASURES, CMD_TRANSPARENCY_COMPETITION,
            CMD_TRANSPARENCY_BALANCE_SHEET, CMD_TRANSPARENCY_REAL_ESTATE, CMD_ECM_INFO, CMD_ECM_FAQ, CMD_ECM_FAD, CMD_CLINICAL_CASES,
            CMD_MAGAZINE, CMD_MAGAZINE_SALERNO, CMD_MAGAZINE_OTHER, CMD_INSTITUTIONAL_BODIES, CMD_HTML_PAGE, CMD_WEB_SITE_MENU
        }

        protected override string Table { get { return "messaggi"; } }
        public int Tipo { get; set; }
        public string Titolo { get; set; }
        public string Testo { get; set; }
        public DateTime DataPubblicazione { get; set; } = DateTime.Today;
    }

    public class CMDDATNewsSpooler
    {
        public class Field
        {
            public enum SpoolerCategory { UNSPECIFIED = 0, NEWSLETTER_STANDARD = 1, NEWSLETTER_NCMD_CMG10 = 2 }
        }
    }

    public class CMDENUGenericId
    {
    }

    public class UserPresenzeCorso
    {
        public int IdCorso { get; set; }
    }

    /// <summary>A value of the configuration table.</summary>
    public class ConfigElem
    {
        public string Valore { get; private set; }

        public ConfigElem(string nome, bool reload)
        {
            // ExecuteScalar gives null for a missing name and DBNull for a NULL value, and
            // Convert.ToString turns both into an empty string.
            Valore = Convert.ToString(DAL.Scalar("select valore from configurazione where nome = @p0", nome));
        }
    }

    public static class RestRequest
    {
        /// <summary>An HTTP GET of url, its query value escaped; returns the answer's text.</summary>
        public static string GETRequest(string url, string user, string password)
        {
            // eq is the first '=' after the '?'. Everything after it is escaped as one value, so
            // "x?q=a b&c" becomes "x?q=a%20b%26c". With no '=' after the '?', eq is -1 and the url
            // is kept as it is.
            int eq = url.IndexOf('=', Math.Max(url.IndexOf('?'), 0));
            if (url.Contains("?") && eq > 0) url = url.Substring(0, eq + 1) + Uri.EscapeDataString(url.Substring(eq + 1));
            using (System.Net.WebClient client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                // Credentials are set only for a non-empty user. The reply is decoded as UTF-8,
                // and an HTTP error status makes DownloadString throw a WebException.
                if (!string.IsNullOrEmpty(user)) client.Credentials = new System.Net.NetworkCredential(user, password);
                return client.DownloadString(url);
            }
        }
    }
}

namespace POLibrary.Model.Types
{
    /// <summary>
    /// These values are stored as ints in allegati.tipo and allegati.riferimento.
    /// </summary>
    public enum CMDDATTipoAllegati { AllegatiSessioniDidattiche = 1, ANRCurriculum = 2 }

    public enum CMDDATReferenceAllegato { CorsiSessioni = 1, ANRARS = 2 }
}

namespace POLibrary.Utils
{
    public class Utils
    {
        public class Parametro
        {
            public string paramkey { get; set; }
            public string paramvalue { get; set; }
        }

        public class ParametroTabella
        {
            public string Nome { get; set; }
            public string Valore { get; set; }

            public ParametroTabella(string nome, string valore)
            {
                Nome = nome;
                Valore = valore;
            }
        }
    }
}
