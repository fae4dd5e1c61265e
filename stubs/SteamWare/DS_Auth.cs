// Stand-in for the SteamWare framework of the maker (not available here): typed tables of its
// users, devices and vocabulary, written by hand with the columns the callers read.
using System;
using System.Data;

namespace SteamWare
{
    /// <summary>
    /// base delle tabelle tipizzate: colonne dichiarate, indicizzatore e Count tipizzati
    /// </summary>
    public class tabellaTipizzata<R> : TypedTableBase<R> where R : DataRow
    {
        private readonly Func<DataRowBuilder, R> creaRiga;

        protected tabellaTipizzata(string nome, Func<DataRowBuilder, R> creaRiga, params object[] colonne)
        {
            TableName = nome;
            this.creaRiga = creaRiga;
            // colonne a coppie: nome, tipo
            for (int i = 0; i + 1 < colonne.Length; i += 2)
            {
                Columns.Add((string)colonne[i], (Type)colonne[i + 1]);
            }
        }

        public R this[int index]
        {
            get
            {
                return (R)Rows[index];
            }
        }

        public int Count
        {
            get
            {
                return Rows.Count;
            }
        }

        protected override Type GetRowType()
        {
            return typeof(R);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return creaRiga(builder);
        }
    }

    /// <summary>
    /// base delle righe tipizzate: un valore nullo torna il default del tipo
    /// </summary>
    public class rigaTipizzata : DataRow
    {
        protected rigaTipizzata(DataRowBuilder builder) : base(builder)
        {
        }

        protected T val<T>(string colonna)
        {
            object v = this[colonna];
            return v == DBNull.Value ? default(T) : (T)v;
        }
    }

    /// <summary>
    /// dataset autenticazione: utenti e dispositivi
    /// </summary>
    public class DS_Auth : DataSet
    {
        public class AnagDevicesDataTable : tabellaTipizzata<AnagDevicesRow>
        {
            public AnagDevicesDataTable() : base("AnagDevices", b => new AnagDevicesRow(b),
                "IdxDevice", typeof(int), "USER_NAME", typeof(string), "deviceSecret", typeof(string),
                "lastIPv4", typeof(string), "reverseHost", typeof(string), "Description", typeof(string),
                "dtIns", typeof(DateTime), "dtLast", typeof(DateTime))
            {
            }
        }

        public class AnagDevicesRow : rigaTipizzata
        {
            internal AnagDevicesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int IdxDevice { get { return val<int>("IdxDevice"); } }
            public string USER_NAME { get { return val<string>("USER_NAME"); } }
            public string lastIPv4 { get { return val<string>("lastIPv4"); } }
            public string Description { get { return val<string>("Description"); } }
        }

        public class UtentiDataTable : tabellaTipizzata<UtentiRow>
        {
            public UtentiDataTable() : base("Utenti", b => new UtentiRow(b),
                "USER_NAME", typeof(string), "Cognome", typeof(string), "Nome", typeof(string),
                "Code", typeof(string), "Dominio", typeof(string), "UserAD", typeof(string),
                "CodGruppo", typeof(string), "CodCDC", typeof(string), "lingua", typeof(string),
                "authKey", typeof(string), "numAuth", typeof(int), "Attivo", typeof(bool),
                "reqReset", typeof(bool), "dtReqReset", typeof(DateTime))
            {
            }
        }

        public class UtentiRow : rigaTipizzata
        {
            internal UtentiRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string USER_NAME { get { return val<string>("USER_NAME"); } }
            public string Cognome { get { return val<string>("Cognome"); } }
            public string Nome { get { return val<string>("Nome"); } }
            public string Dominio { get { return val<string>("Dominio"); } }
            public string UserAD { get { return val<string>("UserAD"); } }
            public string CodGruppo { get { return val<string>("CodGruppo"); } }
            public string lingua { get { return val<string>("lingua"); } }
            public string authKey { get { return val<string>("authKey"); } }
            public int numAuth { get { return val<int>("numAuth"); } }
            public bool Attivo { get { return val<bool>("Attivo"); } }
        }
    }

    /// <summary>
    /// dataset generico: vocabolario
    /// </summary>
    public class DataLayer_generic : DataSet
    {
        public class VocabolarioDataTable : tabellaTipizzata<VocabolarioRow>
        {
            public VocabolarioDataTable() : base("Vocabolario", b => new VocabolarioRow(b),
                "Lingua", typeof(string), "Lemma", typeof(string), "Traduzione", typeof(string))
            {
            }
        }

        public class VocabolarioRow : rigaTipizzata
        {
            internal VocabolarioRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Lingua { get { return val<string>("Lingua"); } }
            public string Lemma { get { return val<string>("Lemma"); } }
            public string Traduzione { get { return val<string>("Traduzione"); } }
        }
    }
}
