/*
 * Gathers one instance of every TableAdapter the application uses into a single shared object,
 * DtProxy.man, so callers reach data access through its public fields instead of creating adapters
 * themselves. The field initializers run when man is built during type initialization, so all
 * these adapters are created together and every caller works with the same adapter objects. The
 * protected constructor stops other code from making further instances, except through a subclass.
 */
using C2P_Data.c2pDataSetTableAdapters;
using C2P_Data.DS_PackagesTableAdapters;
using C2P_Data.DS_QuotesTableAdapters;
using C2P_Data.DS_UtilityTableAdapters;

namespace C2P_Data
{
    /// <summary>
    /// punto unico di accesso ai TableAdapter
    /// </summary>
    public class DtProxy
    {
        /// <summary>
        /// Built once per application domain; if any adapter constructor below throws, the first
        /// use of DtProxy fails with a TypeInitializationException.
        /// </summary>
        public static DtProxy man = new DtProxy();

        public QuoteFull_QTableAdapter taQFQ = new QuoteFull_QTableAdapter();
        public QuoteList_QTableAdapter taQL = new QuoteList_QTableAdapter();
        public QuoteCheckOk_QTableAdapter taCVQ = new QuoteCheckOk_QTableAdapter();
        public QuoteLast_QTableAdapter taCLQ = new QuoteLast_QTableAdapter();
        public QuoteRM_QTableAdapter taQRM = new QuoteRM_QTableAdapter();
        public PrintQuoteTableAdapter taPQuot = new PrintQuoteTableAdapter();
        public ReportTicketsTableAdapter taRPT = new ReportTicketsTableAdapter();
        public RawMatTableAdapter taRMD = new RawMatTableAdapter();
        public AgentsTableAdapter taAgent = new AgentsTableAdapter();
        public PlantsTableAdapter taPlant = new PlantsTableAdapter();
        public PackagesTableAdapter taPD = new PackagesTableAdapter();
        public UtilitiesTableAdapter taUtils = new UtilitiesTableAdapter();
        public Cost2PlantTableAdapter taCost2Plant = new Cost2PlantTableAdapter();
        public ListValuesTableAdapter taListVal = new ListValuesTableAdapter();
        public v_selClientTableAdapter taVSCli = new v_selClientTableAdapter();
        public v_selItemsTableAdapter taVSItm = new v_selItemsTableAdapter();
        public v_selRawMatTableAdapter taVSRM = new v_selRawMatTableAdapter();
        public Import_TicketListTableAdapter taImpTL = new Import_TicketListTableAdapter();
        public DiesGroupTableAdapter taDGD = new DiesGroupTableAdapter();
        public TranspCostTableAdapter taTCD = new TranspCostTableAdapter();
        public OrdersHistTableAdapter taOH = new OrdersHistTableAdapter();
        public StdCostQueueTableAdapter taSC2C = new StdCostQueueTableAdapter();
        public StdCostListTableAdapter taSCL = new StdCostListTableAdapter();

        protected DtProxy()
        {
        }
    }
}
