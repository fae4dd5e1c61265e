-- C2P data layer: views and stored procedures of the quotes (MariaDB).

-- vista completa delle offerte (tutte le colonne di QuoteFull_S)
CREATE VIEW QuoteFull_Q AS SELECT * FROM QuoteFull_S;

-- elenco offerte
CREATE VIEW QuoteList AS
    SELECT QuoteType, CodQuote, QuoteRev, IdxQState, CodClient, ClientName, CodItem, ItemDescr, RawMat,
           BatchQty, CodInco, Note, PriceOff, NetMar, OfferResult, UserMod, DtMod
    FROM QuoteFull_S;

-- ricerca per autocomplete: label / value
CREATE VIEW v_selClient AS SELECT CONCAT(CodClient, ' - ', ClientName) AS label, CodClient AS value, ClientName AS descr FROM Clients;
CREATE VIEW v_selItems AS SELECT CONCAT(CodItem, ' - ', COALESCE(ItemDescr, '')) AS label, CodItem AS value, COALESCE(ItemDescr, '') AS descr FROM Items;
CREATE VIEW v_selRawMat AS SELECT CONCAT(RawMat, ' - ', RawMatDescr) AS label, RawMat AS value, RawMatDescr AS descr FROM RawMat;

DELIMITER //

-- Costo di un'offerta, EUR per kg di prodotto finito. Scritto solo qui; ogni creazione o modifica
-- degli input di un'offerta lo richiama. Le assegnazioni sono valutate nell'ordine scritto, così
-- i termini calcolati prima servono ai successivi.
CREATE PROCEDURE usp_QuoteCompute(IN pQuoteType VARCHAR(1), IN pCodQuote BIGINT, IN pQuoteRev INT)
BEGIN
    UPDATE QuoteFull_S SET
        -- sfridi effettivi: valore di simulazione se dato, altrimenti la media di stabilimento
        WSR01 = COALESCE(WSR01_sim, WSR01_avg),
        MSR01 = COALESCE(MSR01_sim, MSR01_avg),
        DSR = COALESCE(DSR_sim, DSR_avg),
        -- metallo: (base lega + extra lega) diviso il metallo che resta buono dopo la perdita
        -- della lega (FSR = 1 - resa di processo) e lo scarto metallo di pressa (MSR01)
        RawMatFullCost = COALESCE((RawMatCost + RawMatExtraCost) / NULLIF((1 - COALESCE(FSR, 0)) * (1 - MSR01), 0), 0),
        -- estrusione (reparto 01): costi orari fissi, variabili e generali sui kg/h netti, al
        -- netto dello sfrido (WSR01), più l'attrezzaggio del lotto (SC4UG01) sui kg del lotto
        SellCost01 = COALESCE((FC4UG01 + VC4UG01 + OH4UG01) / NULLIF(NetProd01 * (1 - WSR01), 0), 0)
                   + COALESCE(SC4UG01 / NULLIF(BatchQty, 0), 0),
        -- lo stesso con produttività e sfrido medi del gruppo articoli: riferimento
        RefCost01 = COALESCE((FC4UG01 + VC4UG01 + OH4UG01) / NULLIF(NetProd01_avg * (1 - WSR01_avg), 0), 0)
                  + COALESCE(SC4UG01 / NULLIF(BatchQty, 0), 0),
        -- imballo (reparto 04): costi orari sui kg/h netti al netto dello scarto (DSR)
        SellCost04 = COALESCE((FC4UG04 + VC4UG04) / NULLIF(NetProd04 * (1 - DSR), 0), 0),
        RefCost04 = COALESCE((FC4UG04 + VC4UG04) / NULLIF(NetProd04 * (1 - DSR_avg), 0), 0),
        -- matrice: prezzo e campionatura, meno la quota pagata dal cliente, sui kg di vita tecnica
        DiesCost = COALESCE((DiesPrice + SamplePrice - DiesPriceClientQuote) / NULLIF(DiesTecLife, 0), 0),
        -- costo pieno allo stabilimento: metallo + energia + gas + estrusione + imballo +
        -- matrice + materiale d'imballo + trasporto (EECost, GasCost, PackCost, TranspCost
        -- vengono dalle anagrafiche, in EUR/kg)
        FVC = RawMatFullCost + EECost + GasCost + SellCost01 + SellCost04 + DiesCost + PackCost + TranspCost,
        -- provvigione dell'agente: percentuale sul prezzo offerto
        ProvvCost = PriceOff * COALESCE((SELECT MAX(a.Perc) FROM Agents a WHERE a.Agente = QuoteFull_S.Agente), 0),
        -- margine netto: prezzo offerto meno costo pieno con il ricarico di stabilimento (Charge)
        -- meno la provvigione
        NetMar = PriceOff - FVC * (1 + Charge) - ProvvCost,
        -- dati mancanti che rendono il costo inattendibile
        errorScore = (RawMatCost <= 0) + (UnitWeight <= 0) + (CodPlant IS NULL) + (NetProd01 <= 0) + (NetProd04 <= 0),
        valid = (errorScore = 0)
    WHERE QuoteType = pQuoteType AND CodQuote = pCodQuote AND QuoteRev = pQuoteRev;
END //

-- costi dello stabilimento dell'offerta: ricarico, utilities e costi del gruppo articoli
CREATE PROCEDURE usp_QuoteLoadPlant(IN pQuoteType VARCHAR(1), IN pCodQuote BIGINT, IN pQuoteRev INT)
BEGIN
    UPDATE QuoteFull_S q
        LEFT JOIN Plants pl ON pl.CodPlant = q.CodPlant
        LEFT JOIN Utilities u ON u.CodPlant = q.CodPlant
    SET q.Charge = COALESCE(pl.Charge, 0), q.EECost = COALESCE(u.EECost, 0), q.GasCost = COALESCE(u.GasCost, 0)
    WHERE q.QuoteType = pQuoteType AND q.CodQuote = pCodQuote AND q.QuoteRev = pQuoteRev;
    UPDATE QuoteFull_S q
        LEFT JOIN Cost2Plant k ON k.CodPlant = q.CodPlant AND k.CodItemGroup = q.CodItemGroup
    SET q.NetProd01_avg = COALESCE(k.NetProd01, 0), q.NetProd01 = COALESCE(k.NetProd01, 0),
        q.WSR01_avg = COALESCE(k.WSR01, 0), q.MSR01_avg = COALESCE(k.MSR01, 0), q.DSR_avg = COALESCE(k.DSR, 0),
        q.FC4UG01 = COALESCE(k.FC4UG01, 0), q.VC4UG01 = COALESCE(k.VC4UG01, 0),
        q.OH4UG01 = COALESCE(k.OH4UG01, 0), q.SC4UG01 = COALESCE(k.SC4UG01, 0),
        q.NetProd04 = COALESCE(k.NetProd04, 0), q.FC4UG04 = COALESCE(k.FC4UG04, 0), q.VC4UG04 = COALESCE(k.VC4UG04, 0)
    WHERE q.QuoteType = pQuoteType AND q.CodQuote = pCodQuote AND q.QuoteRev = pQuoteRev;
END //

-- copia nell'offerta i dati delle anagrafiche (cliente, articolo, lega, stabilimento, imballo,
-- trasporto); non tocca i valori di simulazione (_sim)
CREATE PROCEDURE usp_QuoteLoadMaster(IN pQuoteType VARCHAR(1), IN pCodQuote BIGINT, IN pQuoteRev INT)
BEGIN
    UPDATE QuoteFull_S q
        LEFT JOIN Clients c ON c.CodClient = q.CodClient
        LEFT JOIN Items i ON i.CodItem = q.CodItem
        LEFT JOIN RawMat r ON r.RawMat = q.RawMat
        LEFT JOIN DiesGroup d ON d.CodDiesGroup = i.CodDiesGroup
        LEFT JOIN Packages p ON p.CodPackag = i.CodPackag
        LEFT JOIN TranspCost t ON t.TranspZone = c.TranspZone AND t.CodInco = q.CodInco
    SET q.ClientName = COALESCE(c.ClientName, q.CodClient),
        q.CodClientAssoc = c.CodClientAssoc, q.ClientNameAssoc = c.ClientNameAssoc,
        q.TranspZone = COALESCE(c.TranspZone, ''), q.KeyAM = COALESCE(c.KeyAM, ''),
        q.Agente = IF(q.Agente = '', COALESCE(c.Agente, ''), q.Agente),
        q.CodItemGroup = IF(q.CodItemGroup = '', COALESCE(i.CodItemGroup, ''), q.CodItemGroup),
        q.ItemDescr = i.ItemDescr, q.UnitWeight = COALESCE(i.UnitWeight, 0),
        q.CodifProfilo = i.CodifProfilo, q.ClasseMerc = i.ClasseMerc,
        q.TipoDies = i.TipoDies, q.CodDiesGroup = i.CodDiesGroup, q.DiamDies = i.DiamDies, q.HoleNumDies = i.HoleNumDies,
        q.DiesPrice_avg = d.DiesPrice_avg, q.DiesPrice = COALESCE(i.DiesPrice, d.DiesPrice_avg, 0),
        q.SamplePrice = COALESCE(i.SamplePrice, 0),
        q.DiesTecLife = COALESCE(i.DiesTecLife, d.DiesTecLife, 0), q.DiesCommLife = COALESCE(i.DiesCommLife, 0),
        q.MonthSalesPrev = COALESCE(i.MonthSalesPrev, 0),
        q.CodPlant = i.CodPlant,
        q.CodPackag = COALESCE(i.CodPackag, ''), q.PkgDesc = p.PkgDesc, q.PackCost = COALESCE(p.PkgCost, 0),
        q.PWeight = i.PWeight, q.PTare = i.PTare,
        q.FSR = 1 - COALESCE(r.ProcYield, 1),
        q.TranspCost = COALESCE(t.TranspCost, 0)
    WHERE q.QuoteType = pQuoteType AND q.CodQuote = pCodQuote AND q.QuoteRev = pQuoteRev;
    CALL usp_QuoteLoadPlant(pQuoteType, pCodQuote, pQuoteRev);
    CALL usp_QuoteCompute(pQuoteType, pCodQuote, pQuoteRev);
END //

-- nuova offerta: CodQuote progressivo, revisione 0, stato 0 (aperta), dati delle anagrafiche e
-- costi calcolati
CREATE PROCEDURE usp_QuoteCreate(IN pQuoteType VARCHAR(1), IN pCodClient VARCHAR(50), IN pCodItem VARCHAR(50),
    IN pCodItemGroup VARCHAR(50), IN pRawMat VARCHAR(50), IN pRawMatCost DECIMAL(18,6), IN pRawMatExtraCost DECIMAL(18,6),
    IN pBatchQty INT, IN pCodInco VARCHAR(20), IN pNote VARCHAR(1000), IN pUserName VARCHAR(100), OUT vCodQuote BIGINT)
BEGIN
    SELECT COALESCE(MAX(CodQuote), 0) + 1 INTO vCodQuote FROM QuoteFull_S;
    INSERT INTO QuoteFull_S (Vers, QuoteType, CodQuote, QuoteRev, IdxQState, CodClient, ClientName, CodItem,
        CodItemGroup, RawMat, UnitWeight, BatchQty, CodInco, TranspZone, KeyAM, Note, PriceOff, DiesPrice,
        SamplePrice, DiesPriceClientQuote, DiesTecLife, DiesCommLife, MonthSalesPrev, RawMatCost, RawMatExtraCost,
        CodPackag, ProvvCost, EECost, GasCost, DiesCost, PackCost, TranspCost, SellCost01, RefCost01, SellCost04,
        RefCost04, WSR01_avg, WSR01, MSR01_avg, MSR01, NetProd01_avg, NetProd01, FC4UG01, VC4UG01, OH4UG01,
        SC4UG01, DSR_avg, NetProd04, FC4UG04, VC4UG04, Charge, valid, errorScore, UserIns, UserMod)
    VALUES ('1', pQuoteType, vCodQuote, 0, 0, pCodClient, pCodClient, pCodItem,
        COALESCE(pCodItemGroup, ''), pRawMat, 0, pBatchQty, pCodInco, '', '', COALESCE(pNote, '-'), 0, 0,
        0, 0, 0, 0, 0, pRawMatCost, pRawMatExtraCost,
        '', 0, 0, 0, 0, 0, 0, 0, 0, 0,
        0, 0, 0, 0, 0, 0, 0, 0, 0, 0,
        0, 0, 0, 0, 0, 0, 0, 0, pUserName, pUserName);
    CALL usp_QuoteLoadMaster(pQuoteType, vCodQuote, 0);
END //

-- nuova offerta; torna la riga creata
CREATE PROCEDURE usp_QuoteInsertNew(IN pQuoteType VARCHAR(1), IN pCodClient VARCHAR(50), IN pCodItem VARCHAR(50),
    IN pCodItemGroup VARCHAR(50), IN pRawMat VARCHAR(50), IN pRawMatCost DECIMAL(18,6), IN pRawMatExtraCost DECIMAL(18,6),
    IN pBatchQty INT, IN pCodInco VARCHAR(20), IN pNote VARCHAR(1000), IN pUserName VARCHAR(100))
BEGIN
    DECLARE vCodQuote BIGINT;
    CALL usp_QuoteCreate(pQuoteType, pCodClient, pCodItem, pCodItemGroup, pRawMat, pRawMatCost, pRawMatExtraCost,
        pBatchQty, pCodInco, pNote, pUserName, vCodQuote);
    SELECT * FROM QuoteFull_Q WHERE QuoteType = pQuoteType AND CodQuote = vCodQuote AND QuoteRev = 0;
END //

-- copia di un'offerta come (pNewType, pNewCod, pNewRev): stato 0, esito da definire; una
-- simulazione parte dai valori correnti come valori di simulazione; ricalcola e torna la riga
-- (QuoteList)
CREATE PROCEDURE usp_QuoteCopy(IN pQuoteType VARCHAR(1), IN pCodQuote BIGINT, IN pQuoteRev INT,
    IN pNewType VARCHAR(1), IN pNewCod BIGINT, IN pNewRev INT, IN pUserName VARCHAR(100))
BEGIN
    DROP TEMPORARY TABLE IF EXISTS tmpQuote;
    CREATE TEMPORARY TABLE tmpQuote AS
        SELECT * FROM QuoteFull_S WHERE QuoteType = pQuoteType AND CodQuote = pCodQuote AND QuoteRev = pQuoteRev;
    UPDATE tmpQuote SET QuoteType = pNewType, CodQuote = pNewCod, QuoteRev = pNewRev, IdxQState = 0,
        OfferResult = 'TBD', KoReason = 'NA',
        WSR01_sim = IF(pNewType = 'S', COALESCE(WSR01_sim, WSR01), WSR01_sim),
        MSR01_sim = IF(pNewType = 'S', COALESCE(MSR01_sim, MSR01), MSR01_sim),
        DSR_sim = IF(pNewType = 'S', COALESCE(DSR_sim, DSR), DSR_sim),
        UserIns = pUserName, UserMod = pUserName, DtIns = NOW(), DtMod = NOW();
    INSERT INTO QuoteFull_S SELECT * FROM tmpQuote;
    DROP TEMPORARY TABLE tmpQuote;
    CALL usp_QuoteCompute(pNewType, pNewCod, pNewRev);
    SELECT * FROM QuoteList WHERE QuoteType = pNewType AND CodQuote = pNewCod AND QuoteRev = pNewRev;
END //

-- clone: nuovo CodQuote del tipo richiesto
CREATE PROCEDURE usp_QuoteClone(IN pNewType VARCHAR(1), IN pUserName VARCHAR(100), IN pQuoteType VARCHAR(1),
    IN pCodQuote BIGINT, IN pQuoteRev INT)
BEGIN
    DECLARE vCodQuote BIGINT;
    SELECT COALESCE(MAX(CodQuote), 0) + 1 INTO vCodQuote FROM QuoteFull_S;
    CALL usp_QuoteCopy(pQuoteType, pCodQuote, pQuoteRev, pNewType, vCodQuote, 0, pUserName);
END //

-- nuova revisione: stesso CodQuote, revisione successiva all'ultima
CREATE PROCEDURE usp_QuoteNewRev(IN pQuoteType VARCHAR(1), IN pCodQuote BIGINT, IN pQuoteRev INT, IN pUserName VARCHAR(100))
BEGIN
    DECLARE vRev INT;
    SELECT MAX(QuoteRev) + 1 INTO vRev FROM QuoteFull_S WHERE QuoteType = pQuoteType AND CodQuote = pCodQuote;
    CALL usp_QuoteCopy(pQuoteType, pCodQuote, pQuoteRev, pQuoteType, pCodQuote, vRev, pUserName);
END //

-- simulazione: dopo la modifica della testata ricarica solo cliente, lega, trasporto e costi di
-- stabilimento (i dati dell'articolo sono quelli delle sezioni della simulazione)
CREATE PROCEDURE usp_SimReload(IN pQuoteType VARCHAR(1), IN pCodQuote BIGINT, IN pQuoteRev INT)
BEGIN
    UPDATE QuoteFull_S q
        LEFT JOIN Clients c ON c.CodClient = q.CodClient
        LEFT JOIN RawMat r ON r.RawMat = q.RawMat
        LEFT JOIN TranspCost t ON t.TranspZone = c.TranspZone AND t.CodInco = q.CodInco
        LEFT JOIN DiesGroup d ON d.CodDiesGroup = q.CodDiesGroup
        LEFT JOIN Packages p ON p.CodPackag = q.CodPackag
    SET q.ClientName = COALESCE(c.ClientName, q.CodClient), q.TranspZone = COALESCE(c.TranspZone, ''), q.KeyAM = COALESCE(c.KeyAM, ''),
        q.Agente = IF(q.Agente = '', COALESCE(c.Agente, ''), q.Agente),
        q.FSR = 1 - COALESCE(r.ProcYield, 1), q.TranspCost = COALESCE(t.TranspCost, 0),
        q.DiesPrice_avg = d.DiesPrice_avg, q.PkgDesc = p.PkgDesc, q.PackCost = COALESCE(p.PkgCost, 0)
    WHERE q.QuoteType = pQuoteType AND q.CodQuote = pCodQuote AND q.QuoteRev = pQuoteRev;
    CALL usp_QuoteLoadPlant(pQuoteType, pCodQuote, pQuoteRev);
    CALL usp_QuoteCompute(pQuoteType, pCodQuote, pQuoteRev);
END //

DELIMITER ;
