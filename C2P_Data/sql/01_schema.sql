-- C2P data layer: tables of master data and quotes (MariaDB).

-- clienti
CREATE TABLE Clients (
    CodClient       VARCHAR(50)  NOT NULL PRIMARY KEY,
    ClientName      VARCHAR(200) NOT NULL DEFAULT '',
    CodClientAssoc  VARCHAR(50)  NULL,
    ClientNameAssoc VARCHAR(200) NULL,
    TranspZone      VARCHAR(50)  NOT NULL DEFAULT '',
    KeyAM           VARCHAR(50)  NOT NULL DEFAULT '',     -- area manager
    Agente          VARCHAR(100) NOT NULL DEFAULT ''
);

-- articoli (profili) con i dati matrice
CREATE TABLE Items (
    CodItem         VARCHAR(50)   NOT NULL PRIMARY KEY,
    ItemDescr       VARCHAR(200)  NULL,
    CodItemGroup    VARCHAR(50)   NOT NULL DEFAULT '',
    UnitWeight      DECIMAL(18,6) NOT NULL DEFAULT 0,     -- kg/m
    CodifProfilo    VARCHAR(50)   NULL,
    ClasseMerc      VARCHAR(50)   NULL,
    TipoDies        VARCHAR(50)   NULL,
    CodDiesGroup    VARCHAR(50)   NULL,
    DiamDies        DECIMAL(18,6) NULL,
    HoleNumDies     INT           NULL,
    DiesPrice       DECIMAL(18,6) NULL,                   -- EUR per matrice
    SamplePrice     DECIMAL(18,6) NOT NULL DEFAULT 0,     -- EUR campionatura
    DiesTecLife     DECIMAL(18,6) NULL,                   -- kg prodotti in vita tecnica
    DiesCommLife    DECIMAL(18,6) NOT NULL DEFAULT 0,
    MonthSalesPrev  INT           NOT NULL DEFAULT 0,
    CodPlant        VARCHAR(50)   NULL,
    CodPackag       VARCHAR(50)   NULL,
    PWeight         DECIMAL(18,6) NULL,                   -- kg per collo
    PTare           DECIMAL(18,6) NULL
);

-- leghe / materie prime
CREATE TABLE RawMat (
    RawMat          VARCHAR(50)   NOT NULL PRIMARY KEY,
    RawMatDescr     VARCHAR(200)  NOT NULL DEFAULT '',
    ExtraMatCost    DECIMAL(18,6) NOT NULL DEFAULT 0,     -- extra lega EUR/kg
    ProcYield       DECIMAL(18,6) NOT NULL DEFAULT 1,     -- resa di processo (frazione)
    CSR             DECIMAL(18,6) NOT NULL DEFAULT 0,
    SSR             DECIMAL(18,6) NOT NULL DEFAULT 0,
    SSVR            DECIMAL(18,6) NOT NULL DEFAULT 0
);

-- stabilimenti
CREATE TABLE Plants (
    CodPlant        VARCHAR(50)   NOT NULL PRIMARY KEY,
    Descr           VARCHAR(200)  NOT NULL DEFAULT '',
    Charge          DECIMAL(18,6) NOT NULL DEFAULT 0      -- ricarico di stabilimento (frazione)
);

-- costi di stabilimento per gruppo articoli (reparto 01 estrusione, 04 imballo)
CREATE TABLE Cost2Plant (
    CodPlant        VARCHAR(50)   NOT NULL,
    CodItemGroup    VARCHAR(50)   NOT NULL,
    NetProd01       DECIMAL(18,6) NOT NULL DEFAULT 0,     -- kg/h netti pressa
    WSR01           DECIMAL(18,6) NOT NULL DEFAULT 0,     -- sfrido di estrusione (frazione)
    MSR01           DECIMAL(18,6) NOT NULL DEFAULT 0,     -- scarto metallo (frazione)
    FC4UG01         DECIMAL(18,6) NOT NULL DEFAULT 0,     -- costi fissi EUR/h
    VC4UG01         DECIMAL(18,6) NOT NULL DEFAULT 0,     -- costi variabili EUR/h
    OH4UG01         DECIMAL(18,6) NOT NULL DEFAULT 0,     -- costi generali EUR/h
    SC4UG01         DECIMAL(18,6) NOT NULL DEFAULT 0,     -- costo di attrezzaggio EUR/lotto
    NetProd04       DECIMAL(18,6) NOT NULL DEFAULT 0,     -- kg/h netti imballo
    DSR             DECIMAL(18,6) NOT NULL DEFAULT 0,     -- scarto imballo (frazione)
    FC4UG04         DECIMAL(18,6) NOT NULL DEFAULT 0,
    VC4UG04         DECIMAL(18,6) NOT NULL DEFAULT 0,
    PRIMARY KEY (CodPlant, CodItemGroup)
);

-- utilities per stabilimento
CREATE TABLE Utilities (
    CodPlant        VARCHAR(50)   NOT NULL PRIMARY KEY,
    EECost          DECIMAL(18,6) NOT NULL DEFAULT 0,     -- energia elettrica EUR/kg
    GasCost         DECIMAL(18,6) NOT NULL DEFAULT 0      -- gas EUR/kg
);

-- imballi
CREATE TABLE Packages (
    CodPackag       VARCHAR(50)   NOT NULL PRIMARY KEY,
    PkgDesc         VARCHAR(200)  NOT NULL DEFAULT '',
    PkgCost         DECIMAL(18,6) NOT NULL DEFAULT 0,     -- EUR/kg
    Num             INT           NOT NULL DEFAULT 1
);

-- agenti e provvigioni
CREATE TABLE Agents (
    Agente          VARCHAR(100)  NOT NULL,
    ImpType         VARCHAR(50)   NOT NULL DEFAULT '-',
    ProdType        VARCHAR(50)   NOT NULL DEFAULT '-',
    Perc            DECIMAL(18,6) NOT NULL DEFAULT 0,     -- provvigione (frazione del prezzo)
    PRIMARY KEY (Agente, ImpType, ProdType)
);

-- gruppi matrici (medie)
CREATE TABLE DiesGroup (
    CodDiesGroup    VARCHAR(50)   NOT NULL PRIMARY KEY,
    DiesPrice_avg   DECIMAL(18,6) NOT NULL DEFAULT 0,
    DiesTecLife     DECIMAL(18,6) NOT NULL DEFAULT 0
);

-- costi di trasporto per zona e resa
CREATE TABLE TranspCost (
    TranspZone      VARCHAR(50)   NOT NULL,
    CodInco         VARCHAR(20)   NOT NULL,
    TranspCost      DECIMAL(18,6) NOT NULL DEFAULT 0,     -- EUR/kg
    PRIMARY KEY (TranspZone, CodInco)
);

-- valori delle liste (drop-down)
CREATE TABLE ListValues (
    TableName       VARCHAR(50)   NOT NULL,
    FieldName       VARCHAR(50)   NOT NULL,
    Value           VARCHAR(100)  NOT NULL,
    Label           VARCHAR(200)  NOT NULL DEFAULT '',
    Ordinal         INT           NOT NULL DEFAULT 999,
    PRIMARY KEY (TableName, FieldName, Value)
);

-- offerte e simulazioni: una riga per QuoteType/CodQuote/QuoteRev
CREATE TABLE QuoteFull_S (
    Vers                 VARCHAR(10)   NOT NULL,
    QuoteType            VARCHAR(1)    NOT NULL,
    CodQuote             BIGINT        NOT NULL,
    QuoteRev             INT           NOT NULL,
    IdxQState            INT           NOT NULL DEFAULT 0,
    CodClient            VARCHAR(50)   NOT NULL,
    ClientName           VARCHAR(200)  NOT NULL,
    CodItem              VARCHAR(50)   NOT NULL,
    CodItemGroup         VARCHAR(50)   NOT NULL,
    RawMat               VARCHAR(50)   NOT NULL,
    UnitWeight           DECIMAL(18,6) NOT NULL,
    BatchQty             INT           NOT NULL,
    CodInco              VARCHAR(20)   NOT NULL,
    TranspZone           VARCHAR(50)   NOT NULL,
    KeyAM                VARCHAR(50)   NOT NULL,
    Note                 VARCHAR(1000) NOT NULL,
    PriceOff             DECIMAL(18,6) NOT NULL,
    CodClientAssoc       VARCHAR(50)   NULL,
    ClientNameAssoc      VARCHAR(200)  NULL,
    ItemDescr            VARCHAR(200)  NULL,
    CodifProfilo         VARCHAR(50)   NULL,
    ClasseMerc           VARCHAR(50)   NULL,
    TipoDies             VARCHAR(50)   NULL,
    CodDiesGroup         VARCHAR(50)   NULL,
    DiamDies             DECIMAL(18,6) NULL,
    HoleNumDies          INT           NULL,
    DiesPrice_avg        DECIMAL(18,6) NULL,
    DiesPrice            DECIMAL(18,6) NOT NULL,
    SamplePrice          DECIMAL(18,6) NOT NULL,
    DiesPriceClientQuote DECIMAL(18,6) NOT NULL,
    DiesExpLife          DECIMAL(18,6) NULL,
    DiesEOLife           DECIMAL(18,6) NULL,
    DiesTecLife          DECIMAL(18,6) NOT NULL,
    DiesCommLife         DECIMAL(18,6) NOT NULL,
    MonthSalesPrev       INT           NOT NULL,
    DiesByClass          TINYINT(1)    NULL DEFAULT 0,
    NumDiesInList        DECIMAL(18,6) NULL,
    NumDiesExaust        DECIMAL(18,6) NULL,
    CodPlant             VARCHAR(50)   NULL,
    KeyAMIL              VARCHAR(50)   NULL,
    KgTeo                DECIMAL(18,6) NULL,
    NumSMED              DECIMAL(18,6) NULL,
    QuotaMan             DECIMAL(18,6) NULL,
    PRMWeight            DECIMAL(18,6) NULL,
    PWeight              DECIMAL(18,6) NULL,
    PTare                DECIMAL(18,6) NULL,
    LivPackage           VARCHAR(50)   NULL,
    LivPackageDett       VARCHAR(200)  NULL,
    RawMatCost           DECIMAL(18,6) NOT NULL,
    RawMatExtraCost      DECIMAL(18,6) NOT NULL,
    RawMatFullCost       DECIMAL(18,6) NULL,
    CodPackag            VARCHAR(50)   NOT NULL,
    PkgDesc              VARCHAR(200)  NULL,
    FSR                  DECIMAL(18,6) NULL,
    ProvvCost            DECIMAL(18,6) NOT NULL,
    EECost               DECIMAL(18,6) NOT NULL,
    GasCost              DECIMAL(18,6) NOT NULL,
    DiesCost             DECIMAL(18,6) NOT NULL,
    PackCost             DECIMAL(18,6) NOT NULL,
    TranspCost           DECIMAL(18,6) NOT NULL,
    SellCost01           DECIMAL(18,6) NOT NULL,
    RefCost01            DECIMAL(18,6) NOT NULL,
    SellCost04           DECIMAL(18,6) NOT NULL,
    RefCost04            DECIMAL(18,6) NOT NULL,
    WSR01_avg            DECIMAL(18,6) NOT NULL,
    WSR01                DECIMAL(18,6) NOT NULL,
    MSR01_avg            DECIMAL(18,6) NOT NULL,
    MSR01                DECIMAL(18,6) NOT NULL,
    NetProd01_avg        DECIMAL(18,6) NOT NULL,
    NetProd01            DECIMAL(18,6) NOT NULL,
    FC4UG01              DECIMAL(18,6) NOT NULL,
    VC4UG01              DECIMAL(18,6) NOT NULL,
    OH4UG01              DECIMAL(18,6) NOT NULL,
    SC4UG01              DECIMAL(18,6) NOT NULL,
    DSR_avg              DECIMAL(18,6) NOT NULL,
    DSR                  DECIMAL(18,6) NULL,
    NetProd04            DECIMAL(18,6) NOT NULL,
    FC4UG04              DECIMAL(18,6) NOT NULL,
    VC4UG04              DECIMAL(18,6) NOT NULL,
    FVC                  DECIMAL(18,6) NULL,
    Charge               DECIMAL(18,6) NOT NULL,
    valid                TINYINT(1)    NOT NULL,
    errorScore           INT           NOT NULL,
    -- oltre alle 83 colonne di QuoteFull_S: esito, workflow e valori di simulazione
    OfferResult          VARCHAR(20)   NOT NULL DEFAULT 'TBD',
    KoReason             VARCHAR(50)   NOT NULL DEFAULT 'NA',
    Agente               VARCHAR(100)  NOT NULL DEFAULT '',
    NetMar               DECIMAL(18,6) NOT NULL DEFAULT 0,
    WSR01_sim            DECIMAL(18,6) NULL,
    MSR01_sim            DECIMAL(18,6) NULL,
    DSR_sim              DECIMAL(18,6) NULL,
    UserIns              VARCHAR(100)  NOT NULL DEFAULT '',
    UserMod              VARCHAR(100)  NOT NULL DEFAULT '',
    DtIns                DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
    DtMod                DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (QuoteType, CodQuote, QuoteRev)
);

-- ticket di stampa e righe (offerte) di ogni ticket
CREATE TABLE ReportTickets (
    Ticket          INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ReportType      VARCHAR(50)   NOT NULL,
    UserName        VARCHAR(100)  NOT NULL DEFAULT '',
    DtRes           DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE ReportQueue (
    IdxRow          INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Ticket          INT           NOT NULL,
    ReportType      VARCHAR(50)   NOT NULL,
    Param           VARCHAR(500)  NOT NULL,
    QuoteType       VARCHAR(1)    NOT NULL,
    CodQuote        BIGINT        NOT NULL,
    QuoteRev        INT           NOT NULL,
    UserName        VARCHAR(100)  NOT NULL DEFAULT '',
    DtReq           DATETIME      NOT NULL,
    firstRow        TINYINT(1)    NOT NULL DEFAULT 0,
    KEY (Ticket)
);
