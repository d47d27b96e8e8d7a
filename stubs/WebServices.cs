// Stand-ins for the association's two web services (servers that can't be had here). SecureWS
// reads the configuration table and queues mails in the database; WebWebService builds the
// course certificates as PDF from the database.
using System;
using System.Data;
using POLibrary.Model.DataAccessLayer;

namespace POLibrary.POWS
{
    public class SecureWS : IDisposable
    {
        public string GetConfig(string name)
        {
            return new Model.ConfigElem(name, false).Valore;
        }

        /// <summary>Queues a mail with its template, parameters and attachment; returns its id.</summary>
        public int MailBoxSetAtt(int idUser, string recipient, string template, string parameters, int priority, byte[] attachment, bool sendNow)
        {
            return Convert.ToInt32(DAL.Scalar("insert into mailbox (destinatario, template, parametri, allegato) values (@p0, @p1, @p2, @p3) returning id",
                recipient, template, parameters, attachment));
        }

        public void Dispose()
        {
        }
    }
}

namespace POLibrary.POWebWS
{
    public class WebWebService : IDisposable
    {
        private static byte[] Certificate(DataTable dt, string who, ref string fileName)
        {
            if (dt.Rows.Count == 0)
            {
                fileName = who + " non trovato";
                return null;
            }
            DataRow dr = dt.Rows[0];
            if (dr["titolo"] is DBNull)
            {
                fileName = "Corso non trovato";
                return null;
            }
            return EldaVio.Classi.tool.TextToPdf(new[] { "ATTESTATO DI PARTECIPAZIONE", "", "Si attesta che " + dr["nome"] + " " + dr["cognome"],
                "ha partecipato in qualità di " + who.ToLower() + " al corso", dr["titolo"].ToString() });
        }

        public byte[] GetBytesOfANPAttestato(int idAnp, ref string fileName)
        {
            return Certificate(DAL.Query("select p.nome, p.cognome, c.titolo from partecipanti p left join corsi c on c.id = p.idcorso where p.id = @p0", idAnp), "Partecipante", ref fileName);
        }

        public byte[] GetBytesOfANRAttestato(int idArs, ref string fileName)
        {
            return Certificate(DAL.Query("select r.nome, r.cognome, c.titolo from corsirelatori a join relatori r on r.id = a.idrelatore left join corsi c on c.id = a.idcorso where a.id = @p0", idArs), "Relatore", ref fileName);
        }

        public void Dispose()
        {
        }
    }
}
