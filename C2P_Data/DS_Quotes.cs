/*
 * Declares typed quote tables by hand. Each table passes tabellaDati its name, a factory that
 * wraps a DataRowBuilder in the matching row class, and column names each followed by its CLR
 * type. Each row class reads its columns by name through val<T>, so every property's name string
 * and type must match the column declared in its table constructor. A mismatch is not caught by
 * the compiler, since the names are plain strings.
 */
using System.Data;

namespace C2P_Data
{
    /// <summary>
    /// dataset delle offerte: tabelle tipizzate con le colonne lette dal codice
    /// </summary>
    public class DS_Quotes : DataSet
    {
        /// <summary>
        /// Nine columns: CodQuote is long, QuoteRev, IdxQState and BatchQty are int, and NetMar and
        /// PriceOff are decimal. The row getters below use the same types.
        /// </summary>
        public class QuoteFull_QDataTable : tabellaDati<QuoteFull_QRow>
        {
            public QuoteFull_QDataTable() : base("QuoteFull_Q", b => new QuoteFull_QRow(b),
                "QuoteType", typeof(string), "CodQuote", typeof(long), "QuoteRev", typeof(int),
                "IdxQState", typeof(int), "CodItem", typeof(string), "OfferResult", typeof(string),
                "NetMar", typeof(decimal), "PriceOff", typeof(decimal), "BatchQty", typeof(int))
            {
            }
        }

        public class QuoteFull_QRow : rigaDati
        {
            /// <summary>
            /// Internal, so code outside this assembly cannot construct rows directly; the table's
            /// factory lambda is the path that calls it.
            /// </summary>
            internal QuoteFull_QRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string QuoteType { get { return val<string>("QuoteType"); } }
            /// <summary>
            /// Declared long in the table constructor, so val&lt;long&gt; matches the stored column
            /// type.
            /// </summary>
            public long CodQuote { get { return val<long>("CodQuote"); } }
            public int QuoteRev { get { return val<int>("QuoteRev"); } }
            public int IdxQState { get { return val<int>("IdxQState"); } }
            public string CodItem { get { return val<string>("CodItem"); } }
            public string OfferResult { get { return val<string>("OfferResult"); } }
            public decimal NetMar { get { return val<decimal>("NetMar"); } }
            public decimal PriceOff { get { return val<decimal>("PriceOff"); } }
            public int BatchQty { get { return val<int>("BatchQty"); } }
        }

        public class QuoteListDataTable : tabellaDati<QuoteListRow>
        {
            /// <summary>
            /// Shares the QuoteType, CodQuote and QuoteRev columns with QuoteFull_Q. It adds
            /// CodClient, RawMat, CodInco, Note and UserMod as strings and BatchQty as int.
            /// </summary>
            public QuoteListDataTable() : base("QuoteList", b => new QuoteListRow(b),
                "QuoteType", typeof(string), "CodQuote", typeof(long), "QuoteRev", typeof(int),
                "CodClient", typeof(string), "CodItem", typeof(string), "RawMat", typeof(string),
                "BatchQty", typeof(int), "CodInco", typeof(string), "Note", typeof(string), "UserMod", typeof(string))
            {
            }
        }

        public class QuoteListRow : rigaDati
        {
            internal QuoteListRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string QuoteType { get { return val<string>("QuoteType"); } }
            public long CodQuote { get { return val<long>("CodQuote"); } }
            public int QuoteRev { get { return val<int>("QuoteRev"); } }
            public string CodClient { get { return val<string>("CodClient"); } }
            public string CodItem { get { return val<string>("CodItem"); } }
            public string RawMat { get { return val<string>("RawMat"); } }
            public int BatchQty { get { return val<int>("BatchQty"); } }
            public string CodInco { get { return val<string>("CodInco"); } }
            public string Note { get { return val<string>("Note"); } }
            public string UserMod { get { return val<string>("UserMod"); } }
        }

        public class QuoteCheckOk_QDataTable : tabellaDati<QuoteCheckOk_QRow>
        {
            /// <summary>
            /// A single bool column, checkOk; its row exposes just that value.
            /// </summary>
            public QuoteCheckOk_QDataTable() : base("QuoteCheckOk_Q", b => new QuoteCheckOk_QRow(b), "checkOk", typeof(bool))
            {
            }
        }

        public class QuoteCheckOk_QRow : rigaDati
        {
            internal QuoteCheckOk_QRow(DataRowBuilder builder) : base(builder)
            {
            }

            public bool checkOk { get { return val<bool>("checkOk"); } }
        }

        public class QuoteLast_QDataTable : tabellaDati<QuoteLast_QRow>
        {
            /// <summary>
            /// A single int column, lastRev.
            /// </summary>
            public QuoteLast_QDataTable() : base("QuoteLast_Q", b => new QuoteLast_QRow(b), "lastRev", typeof(int))
            {
            }
        }

        public class QuoteLast_QRow : rigaDati
        {
            internal QuoteLast_QRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int lastRev { get { return val<int>("lastRev"); } }
        }

        public class QuoteRM_QDataTable : tabellaDati<QuoteRM_QRow>
        {
            /// <summary>
            /// Two decimal columns, RawMatCost and RawMatExtraCost, read by QuoteRM_QRow under the
            /// same names.
            /// </summary>
            public QuoteRM_QDataTable() : base("QuoteRM_Q", b => new QuoteRM_QRow(b),
                "RawMatCost", typeof(decimal), "RawMatExtraCost", typeof(decimal))
            {
            }
        }

        public class QuoteRM_QRow : rigaDati
        {
            internal QuoteRM_QRow(DataRowBuilder builder) : base(builder)
            {
            }

            public decimal RawMatCost { get { return val<decimal>("RawMatCost"); } }
            public decimal RawMatExtraCost { get { return val<decimal>("RawMatExtraCost"); } }
        }
    }
}
