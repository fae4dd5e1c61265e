/*
 * Declares typed utility tables by hand, on the same tabellaDati and rigaDati pattern. There are
 * three lookup tables with string label and value columns, a ticket table, a ticket list with a
 * DateTime request column and a one-column record count. c2pDataSet adds a raw material table.
 * Every row property reads its column by name through val<T>, so names and types must match the
 * table constructor.
 */
using System;
using System.Data;

namespace C2P_Data
{
    /// <summary>
    /// dataset di utilità: ricerche per autocomplete, ticket di stampa
    /// </summary>
    public class DS_Utility : DataSet
    {
        public class v_selClientDataTable : tabellaDati<v_selClientRow>
        {
            /// <summary>
            /// The three v_sel tables differ only in table name. Each has the same two string
            /// columns, label and value, so their rows can be handled alike apart from the table.
            /// </summary>
            public v_selClientDataTable() : base("v_selClient", b => new v_selClientRow(b), "label", typeof(string), "value", typeof(string))
            {
            }
        }

        public class v_selClientRow : rigaDati
        {
            internal v_selClientRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string label { get { return val<string>("label"); } }
            public string value { get { return val<string>("value"); } }
        }

        public class v_selItemsDataTable : tabellaDati<v_selItemsRow>
        {
            public v_selItemsDataTable() : base("v_selItems", b => new v_selItemsRow(b), "label", typeof(string), "value", typeof(string))
            {
            }
        }

        public class v_selItemsRow : rigaDati
        {
            internal v_selItemsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string label { get { return val<string>("label"); } }
            public string value { get { return val<string>("value"); } }
        }

        public class v_selRawMatDataTable : tabellaDati<v_selRawMatRow>
        {
            public v_selRawMatDataTable() : base("v_selRawMat", b => new v_selRawMatRow(b), "label", typeof(string), "value", typeof(string))
            {
            }
        }

        public class v_selRawMatRow : rigaDati
        {
            internal v_selRawMatRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string label { get { return val<string>("label"); } }
            public string value { get { return val<string>("value"); } }
        }

        public class ReportTicketsDataTable : tabellaDati<ReportTicketsRow>
        {
            /// <summary>
            /// ReportTickets holds one int column, Ticket.
            /// </summary>
            public ReportTicketsDataTable() : base("ReportTickets", b => new ReportTicketsRow(b), "Ticket", typeof(int))
            {
            }
        }

        public class ReportTicketsRow : rigaDati
        {
            internal ReportTicketsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Ticket { get { return val<int>("Ticket"); } }
        }

        public class Import_TicketListDataTable : tabellaDati<Import_TicketListRow>
        {
            /// <summary>
            /// Four columns of mixed types; DtRich is the only DateTime column in this file and is
            /// read with val&lt;DateTime&gt;.
            /// </summary>
            public Import_TicketListDataTable() : base("Import_TicketList", b => new Import_TicketListRow(b),
                "NumTicket", typeof(int), "nextCmd", typeof(string), "parametri", typeof(string), "DtRich", typeof(DateTime))
            {
            }
        }

        public class Import_TicketListRow : rigaDati
        {
            internal Import_TicketListRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// NumTicket is int and nextCmd and parametri are strings, matching the types declared
            /// in the table constructor.
            /// </summary>
            public int NumTicket { get { return val<int>("NumTicket"); } }
            public string nextCmd { get { return val<string>("nextCmd"); } }
            public string parametri { get { return val<string>("parametri"); } }
            public DateTime DtRich { get { return val<DateTime>("DtRich"); } }
        }

        public class RecordsDataTable : tabellaDati<RecordsRow>
        {
            /// <summary>
            /// One int column, RecordsIn. The margin report reads a value of the same name from the
            /// first row of its import, convert and countRemaining results.
            /// </summary>
            public RecordsDataTable() : base("Records", b => new RecordsRow(b), "RecordsIn", typeof(int))
            {
            }
        }

        public class RecordsRow : rigaDati
        {
            internal RecordsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int RecordsIn { get { return val<int>("RecordsIn"); } }
        }
    }

    /// <summary>
    /// anagrafiche
    /// </summary>
    public class c2pDataSet : DataSet
    {
        public class RawMatDataTable : tabellaDati<RawMatRow>
        {
            /// <summary>
            /// RawMat is both the table name and its string column name; ExtraMatCost is decimal.
            /// </summary>
            public RawMatDataTable() : base("RawMat", b => new RawMatRow(b), "RawMat", typeof(string), "ExtraMatCost", typeof(decimal))
            {
            }
        }

        public class RawMatRow : rigaDati
        {
            internal RawMatRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string RawMat { get { return val<string>("RawMat"); } }
            public decimal ExtraMatCost { get { return val<decimal>("ExtraMatCost"); } }
        }
    }
}
