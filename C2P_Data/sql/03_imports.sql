-- C2P data layer: import ticket queue, CSV imports, standard cost lists, margin report
-- data (MariaDB).

-- coda dei ticket di import e loro log
CREATE TABLE Import_TicketList (
    NumTicket   INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
    nextCmd     VARCHAR(100)  NOT NULL,                   -- stored procedure da eseguire
    parametri   VARCHAR(1000) NOT NULL DEFAULT '',        -- "ticketPrecedente;percorso"
    DtRich      DATETIME      NOT NULL,
    DtElab      DATETIME      NULL,
    DtFineElab  DATETIME      NULL,
    FlgElab     TINYINT(1)    NOT NULL DEFAULT 0,
    FlgOk       TINYINT(1)    NOT NULL DEFAULT 0
);

CREATE TABLE Import_Log (
    NumLog        INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Ticket        INT           NOT NULL,
    DataReg       DATETIME      NOT NULL,
    PrevRefNumTck INT           NOT NULL DEFAULT 0,
    TextData      VARCHAR(2000) NOT NULL DEFAULT '',
    FlgOk         TINYINT(1)    NOT NULL DEFAULT 0,
    FlgError      TINYINT(1)    NOT NULL DEFAULT 0,
    KEY (Ticket)
);

-- Tracciati CSV (separatore FIELDTERMINATOR, prima riga di intestazione, decimali col punto o
-- la virgola). Ogni tabella *Raw riceve il file così com'è (testo), con RowNum = riga caricata
-- e label = gruppo di import; la conversione la porta nella tabella di lavoro.
--   PDM_Items.csv      CodItem;ItemDescr;CodItemGroup;UnitWeight;CodDiesGroup;DiesPrice;DiesTecLife;CodPlant;CodPackag
--   PDM_Costs.csv      CodPlant;CodItemGroup;NetProd01;WSR01;MSR01;FC4UG01;VC4UG01;OH4UG01;SC4UG01;NetProd04;DSR;FC4UG04;VC4UG04
--   DiesGroupRaw.csv   CodDiesGroup;DiesPrice_avg;DiesTecLife
--   TranspCostRaw.csv  TranspZone;CodInco;TranspCost
--   MarginRep_Import.csv  OrderNum;DtOrder(yyyy-mm-dd);CodClient;CodItem;RawMat;Qty(kg);Price(EUR/kg);RawMatCost(EUR/kg);CodInco
CREATE TABLE PDM_ItemsRaw (RowNum INT AUTO_INCREMENT PRIMARY KEY, label INT NOT NULL DEFAULT 0,
    CodItem VARCHAR(100), ItemDescr VARCHAR(200), CodItemGroup VARCHAR(100), UnitWeight VARCHAR(50), CodDiesGroup VARCHAR(100),
    DiesPrice VARCHAR(50), DiesTecLife VARCHAR(50), CodPlant VARCHAR(100), CodPackag VARCHAR(100));
CREATE TABLE PDM_CostsRaw (RowNum INT AUTO_INCREMENT PRIMARY KEY, label INT NOT NULL DEFAULT 0,
    CodPlant VARCHAR(100), CodItemGroup VARCHAR(100), NetProd01 VARCHAR(50), WSR01 VARCHAR(50), MSR01 VARCHAR(50),
    FC4UG01 VARCHAR(50), VC4UG01 VARCHAR(50), OH4UG01 VARCHAR(50), SC4UG01 VARCHAR(50), NetProd04 VARCHAR(50),
    DSR VARCHAR(50), FC4UG04 VARCHAR(50), VC4UG04 VARCHAR(50));
CREATE TABLE DiesGroupRaw (RowNum INT AUTO_INCREMENT PRIMARY KEY, label INT NOT NULL DEFAULT 0,
    CodDiesGroup VARCHAR(100), DiesPrice_avg VARCHAR(50), DiesTecLife VARCHAR(50));
CREATE TABLE TranspCostRaw (RowNum INT AUTO_INCREMENT PRIMARY KEY, label INT NOT NULL DEFAULT 0,
    TranspZone VARCHAR(100), CodInco VARCHAR(50), TranspCost VARCHAR(50));
CREATE TABLE OrdersHistRaw (RowNum INT AUTO_INCREMENT PRIMARY KEY, label INT NOT NULL DEFAULT 0,
    OrderNum VARCHAR(100), DtOrder VARCHAR(50), CodClient VARCHAR(100), CodItem VARCHAR(100), RawMat VARCHAR(100),
    Qty VARCHAR(50), Price VARCHAR(50), RawMatCost VARCHAR(50), CodInco VARCHAR(50));

-- tabelle di lavoro dopo la conversione
CREATE TABLE PDM_Items LIKE Items;
CREATE TABLE PDM_Costs LIKE Cost2Plant;
CREATE TABLE DiesGroupConv (label INT NOT NULL, CodDiesGroup VARCHAR(50) NOT NULL, DiesPrice_avg DECIMAL(18,6) NOT NULL, DiesTecLife DECIMAL(18,6) NOT NULL);
CREATE TABLE TranspCostConv (label INT NOT NULL, TranspZone VARCHAR(50) NOT NULL, CodInco VARCHAR(20) NOT NULL, TranspCost DECIMAL(18,6) NOT NULL);

-- storico ordini per il report margini: ogni riga in coda diventa un'offerta di tipo R
CREATE TABLE OrdersHist (
    OrderNum    VARCHAR(50)   NOT NULL PRIMARY KEY,
    label       INT           NOT NULL DEFAULT 0,
    DtOrder     DATE          NOT NULL,
    CodClient   VARCHAR(50)   NOT NULL,
    CodItem     VARCHAR(50)   NOT NULL,
    RawMat      VARCHAR(50)   NOT NULL,
    Qty         INT           NOT NULL,
    Price       DECIMAL(18,6) NOT NULL,
    RawMatCost  DECIMAL(18,6) NOT NULL,
    CodInco     VARCHAR(20)   NOT NULL,
    Converted   TINYINT(1)    NOT NULL DEFAULT 0,     -- 0 = convertita, in attesa di merge
    QuoteType   VARCHAR(1)    NULL,                   -- offerta R calcolata (NULL = in coda)
    CodQuote    BIGINT        NULL
);
CREATE TABLE OrdersHistConv LIKE OrdersHist;

-- listino costi standard: coda articolo/lega e righe del listino per data
CREATE TABLE StdCostQueue (
    IdxRow      INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DataRif     INT           NOT NULL,                   -- yyyyMMdd
    CodItem     VARCHAR(50)   NOT NULL,
    RawMat      VARCHAR(50)   NOT NULL,
    RawMatCost  DECIMAL(18,6) NOT NULL,
    BatchQty    INT           NOT NULL
);
CREATE TABLE StdCostList (
    DataRif     INT           NOT NULL,
    CodItem     VARCHAR(50)   NOT NULL,
    RawMat      VARCHAR(50)   NOT NULL,
    QuoteType   VARCHAR(1)    NOT NULL,
    CodQuote    BIGINT        NOT NULL,
    PRIMARY KEY (DataRif, CodItem, RawMat)
);

-- numero da testo con punto o virgola decimale (NULL se vuoto)
CREATE FUNCTION fn_num(t VARCHAR(50)) RETURNS DECIMAL(18,6) DETERMINISTIC
    RETURN CAST(NULLIF(TRIM(REPLACE(t, ',', '.')), '') AS DECIMAL(18,6));

DELIMITER //

-- riga di log di un ticket
CREATE PROCEDURE usp_ImportLog(IN pTicket INT, IN pPrev INT, IN pText VARCHAR(2000), IN pOk TINYINT, IN pError TINYINT)
BEGIN
    INSERT INTO Import_Log (Ticket, DataReg, PrevRefNumTck, TextData, FlgOk, FlgError) VALUES (pTicket, NOW(), pPrev, pText, pOk, pError);
END //

-- PDM step 1: acquisizione dei file del giorno (caricati nelle tabelle *Raw dalla coda)
CREATE PROCEDURE usp_PDM_Acquire(IN pTicket INT, IN pParametri VARCHAR(1000))
BEGIN
    DECLARE vItems INT;
    DECLARE vCosts INT;
    SELECT COUNT(*) INTO vItems FROM PDM_ItemsRaw;
    SELECT COUNT(*) INTO vCosts FROM PDM_CostsRaw;
    CALL usp_ImportLog(pTicket, 0, CONCAT('Acquisiti ', vItems, ' articoli e ', vCosts, ' costi'), 1, 0);
END //

-- PDM step 2: conversione nelle tabelle interne
CREATE PROCEDURE usp_PDM_Convert(IN pTicket INT, IN pParametri VARCHAR(1000))
BEGIN
    DELETE FROM PDM_Items;
    DELETE FROM PDM_Costs;
    INSERT INTO PDM_Items (CodItem, ItemDescr, CodItemGroup, UnitWeight, CodDiesGroup, DiesPrice, DiesTecLife, CodPlant, CodPackag)
        SELECT TRIM(CodItem), TRIM(ItemDescr), TRIM(CodItemGroup), COALESCE(fn_num(UnitWeight), 0), NULLIF(TRIM(CodDiesGroup), ''),
               fn_num(DiesPrice), fn_num(DiesTecLife), NULLIF(TRIM(CodPlant), ''), NULLIF(TRIM(CodPackag), '')
        FROM PDM_ItemsRaw WHERE TRIM(CodItem) <> '';
    INSERT INTO PDM_Costs (CodPlant, CodItemGroup, NetProd01, WSR01, MSR01, FC4UG01, VC4UG01, OH4UG01, SC4UG01, NetProd04, DSR, FC4UG04, VC4UG04)
        SELECT TRIM(CodPlant), TRIM(CodItemGroup), COALESCE(fn_num(NetProd01), 0), COALESCE(fn_num(WSR01), 0), COALESCE(fn_num(MSR01), 0),
               COALESCE(fn_num(FC4UG01), 0), COALESCE(fn_num(VC4UG01), 0), COALESCE(fn_num(OH4UG01), 0), COALESCE(fn_num(SC4UG01), 0),
               COALESCE(fn_num(NetProd04), 0), COALESCE(fn_num(DSR), 0), COALESCE(fn_num(FC4UG04), 0), COALESCE(fn_num(VC4UG04), 0)
        FROM PDM_CostsRaw WHERE TRIM(CodPlant) <> '';
    DELETE FROM PDM_ItemsRaw;
    DELETE FROM PDM_CostsRaw;
    CALL usp_ImportLog(pTicket, 0, CONCAT('Convertiti ', (SELECT COUNT(*) FROM PDM_Items), ' articoli e ', (SELECT COUNT(*) FROM PDM_Costs), ' costi'), 1, 0);
END //

-- PDM step 3: pulizia e merge negli articoli e nei costi di stabilimento letti dalle offerte
CREATE PROCEDURE usp_PDM_Merge(IN pTicket INT, IN pParametri VARCHAR(1000))
BEGIN
    DECLARE vItems INT;
    DECLARE vCosts INT;
    SELECT COUNT(*) INTO vItems FROM PDM_Items;
    SELECT COUNT(*) INTO vCosts FROM PDM_Costs;
    REPLACE INTO Items SELECT * FROM PDM_Items;
    REPLACE INTO Cost2Plant SELECT * FROM PDM_Costs;
    DELETE FROM PDM_Items;
    DELETE FROM PDM_Costs;
    CALL usp_ImportLog(pTicket, 0, CONCAT('Merge di ', vItems, ' articoli e ', vCosts, ' costi'), 1, 0);
END //

-- gruppi matrici: conversione e merge
CREATE PROCEDURE usp_DiesGroupRaw_convert(IN pLabel INT)
BEGIN
    INSERT INTO DiesGroupConv SELECT pLabel, TRIM(CodDiesGroup), COALESCE(fn_num(DiesPrice_avg), 0), COALESCE(fn_num(DiesTecLife), 0)
        FROM DiesGroupRaw WHERE label = pLabel AND TRIM(CodDiesGroup) <> '';
    SELECT ROW_COUNT() AS RecordsIn;
    DELETE FROM DiesGroupRaw WHERE label = pLabel;
END //

CREATE PROCEDURE usp_DiesGroupRaw_merge(IN pLabel INT, IN pUpdate TINYINT)
BEGIN
    IF pUpdate THEN
        REPLACE INTO DiesGroup SELECT CodDiesGroup, DiesPrice_avg, DiesTecLife FROM DiesGroupConv WHERE label = pLabel;
    ELSE
        INSERT IGNORE INTO DiesGroup SELECT CodDiesGroup, DiesPrice_avg, DiesTecLife FROM DiesGroupConv WHERE label = pLabel;
    END IF;
    DELETE FROM DiesGroupConv WHERE label = pLabel;
END //

-- costi di trasporto: conversione e merge
CREATE PROCEDURE usp_TranspCostRaw_convert(IN pLabel INT)
BEGIN
    INSERT INTO TranspCostConv SELECT pLabel, TRIM(TranspZone), TRIM(CodInco), COALESCE(fn_num(TranspCost), 0)
        FROM TranspCostRaw WHERE label = pLabel AND TRIM(TranspZone) <> '';
    SELECT ROW_COUNT() AS RecordsIn;
    DELETE FROM TranspCostRaw WHERE label = pLabel;
END //

CREATE PROCEDURE usp_TranspCostRaw_merge(IN pLabel INT, IN pUpdate TINYINT)
BEGIN
    IF pUpdate THEN
        REPLACE INTO TranspCost SELECT TranspZone, CodInco, TranspCost FROM TranspCostConv WHERE label = pLabel;
    ELSE
        INSERT IGNORE INTO TranspCost SELECT TranspZone, CodInco, TranspCost FROM TranspCostConv WHERE label = pLabel;
    END IF;
    DELETE FROM TranspCostConv WHERE label = pLabel;
END //

-- storico ordini: conversione e merge (le righe nuove entrano in coda per il report margini)
CREATE PROCEDURE usp_OrdersHistRaw_convert(IN pLabel INT)
BEGIN
    INSERT INTO OrdersHistConv (OrderNum, label, DtOrder, CodClient, CodItem, RawMat, Qty, Price, RawMatCost, CodInco)
        SELECT TRIM(OrderNum), pLabel, CAST(TRIM(DtOrder) AS DATE), TRIM(CodClient), TRIM(CodItem), TRIM(RawMat),
               COALESCE(fn_num(Qty), 0), COALESCE(fn_num(Price), 0), COALESCE(fn_num(RawMatCost), 0), TRIM(CodInco)
        FROM OrdersHistRaw WHERE label = pLabel AND TRIM(OrderNum) <> '';
    SELECT ROW_COUNT() AS RecordsIn;
    DELETE FROM OrdersHistRaw WHERE label = pLabel;
END //

CREATE PROCEDURE usp_OrdersHistRaw_merge(IN pLabel INT, IN pUpdate TINYINT)
BEGIN
    IF pUpdate THEN
        REPLACE INTO OrdersHist SELECT * FROM OrdersHistConv WHERE label = pLabel;
    ELSE
        INSERT IGNORE INTO OrdersHist SELECT * FROM OrdersHistConv WHERE label = pLabel;
    END IF;
    DELETE FROM OrdersHistConv WHERE label = pLabel;
END //

-- report margini: calcola fino a pNum righe in coda come offerte (tipo pQuoteType) al prezzo
-- reale dell'ordine
CREATE PROCEDURE usp_generateNewQLR(IN pQuoteType VARCHAR(1), IN pNote VARCHAR(1000), IN pNum INT)
BEGIN
    DECLARE vFine INT DEFAULT 0;
    DECLARE vOrder VARCHAR(50);
    DECLARE vCodQuote BIGINT;
    DECLARE cur CURSOR FOR SELECT OrderNum FROM OrdersHist WHERE CodQuote IS NULL ORDER BY DtOrder, OrderNum LIMIT pNum;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET vFine = 1;
    OPEN cur;
    ciclo: LOOP
        FETCH cur INTO vOrder;
        IF vFine THEN
            LEAVE ciclo;
        END IF;
        BEGIN
            DECLARE vCli, vItem, vRm, vInco VARCHAR(50);
            DECLARE vQty INT;
            DECLARE vPrice, vRmc, vExtra DECIMAL(18,6);
            SELECT o.CodClient, o.CodItem, o.RawMat, o.Qty, o.Price, o.RawMatCost, o.CodInco, COALESCE(r.ExtraMatCost, 0)
                INTO vCli, vItem, vRm, vQty, vPrice, vRmc, vInco, vExtra
                FROM OrdersHist o LEFT JOIN RawMat r ON r.RawMat = o.RawMat WHERE o.OrderNum = vOrder;
            -- costo base della lega all'ordine, extra della lega dall'anagrafica
            CALL usp_QuoteCreate(pQuoteType, vCli, vItem, '', vRm, vRmc, vExtra, vQty, vInco, pNote, 'system', vCodQuote);
            UPDATE QuoteFull_S SET PriceOff = vPrice WHERE QuoteType = pQuoteType AND CodQuote = vCodQuote AND QuoteRev = 0;
            CALL usp_QuoteCompute(pQuoteType, vCodQuote, 0);
            UPDATE OrdersHist SET QuoteType = pQuoteType, CodQuote = vCodQuote WHERE OrderNum = vOrder;
        END;
    END LOOP;
    CLOSE cur;
    SELECT COUNT(*) AS RecordsIn FROM OrdersHist WHERE CodQuote IS NULL;
END //

-- listino costi standard: coda di tutte le coppie articolo/lega per oggi
CREATE PROCEDURE usp_StdCost_insertForDate(IN pRawMatCost DECIMAL(18,6), IN pBatchQty INT)
BEGIN
    INSERT INTO StdCostQueue (DataRif, CodItem, RawMat, RawMatCost, BatchQty)
        SELECT CAST(DATE_FORMAT(CURDATE(), '%Y%m%d') AS UNSIGNED), i.CodItem, r.RawMat, pRawMatCost, pBatchQty
        FROM Items i CROSS JOIN RawMat r ORDER BY i.CodItem, r.RawMat;
END //

-- listino costi standard: calcola fino a pNum righe in coda come offerte (tipo pQuoteType)
CREATE PROCEDURE usp_generateNewQLC(IN pNum INT, IN pNote VARCHAR(1000), IN pQuoteType VARCHAR(1))
BEGIN
    DECLARE vFine INT DEFAULT 0;
    DECLARE vIdx INT;
    DECLARE vCodQuote BIGINT;
    DECLARE cur CURSOR FOR SELECT IdxRow FROM StdCostQueue ORDER BY IdxRow LIMIT pNum;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET vFine = 1;
    OPEN cur;
    ciclo: LOOP
        FETCH cur INTO vIdx;
        IF vFine THEN
            LEAVE ciclo;
        END IF;
        BEGIN
            DECLARE vData, vQty INT;
            DECLARE vItem, vRm VARCHAR(50);
            DECLARE vRmc, vExtra DECIMAL(18,6);
            SELECT q.DataRif, q.CodItem, q.RawMat, q.RawMatCost, q.BatchQty, COALESCE(r.ExtraMatCost, 0) INTO vData, vItem, vRm, vRmc, vQty, vExtra
                FROM StdCostQueue q LEFT JOIN RawMat r ON r.RawMat = q.RawMat WHERE q.IdxRow = vIdx;
            -- costo base della lega dato, extra della lega dall'anagrafica
            CALL usp_QuoteCreate(pQuoteType, '', vItem, '', vRm, vRmc, vExtra, vQty, 'EXW', pNote, 'system', vCodQuote);
            REPLACE INTO StdCostList VALUES (vData, vItem, vRm, pQuoteType, vCodQuote);
            DELETE FROM StdCostQueue WHERE IdxRow = vIdx;
        END;
    END LOOP;
    CLOSE cur;
    SELECT COUNT(*) AS RecordsIn FROM StdCostQueue;
END //

DELIMITER ;

-- listino costi standard con i costi delle offerte calcolate
CREATE VIEW v_StdCostList AS
    SELECT l.DataRif, l.CodItem, q.ItemDescr, q.CodItemGroup, l.RawMat, q.RawMatCost, q.BatchQty, q.RawMatFullCost,
           q.EECost, q.GasCost, q.SellCost01, q.SellCost04, q.DiesCost, q.PackCost, q.FVC, q.Charge,
           q.FVC * (1 + q.Charge) AS FullCost, q.valid
    FROM StdCostList l JOIN QuoteFull_S q ON q.QuoteType = l.QuoteType AND q.CodQuote = l.CodQuote AND q.QuoteRev = 0;
