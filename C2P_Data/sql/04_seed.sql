-- C2P: dati iniziali dell'applicazione (tabelle SteamWare: utente di default del login e
-- traduzioni inglesi dei messaggi).

-- utente di default (appSettings defaultDomain e defaultUser) con i soli diritti base
INSERT IGNORE INTO Utenti (USER_NAME, Cognome, Nome, Dominio, UserAD, CodGruppo, numAuth) VALUES
    ('default@c2p.local', 'Default', 'User', 'C2PDEFAULT', 'C2PDEFAULT', 'USERS', 0);
INSERT IGNORE INTO Diritti (USER_NAME, CodModulo, CodFunzione) VALUES ('default@c2p.local', 'C2P', 'User');

INSERT IGNORE INTO Vocabolario (Lingua, Lemma, Traduzione) VALUES
    ('EN', 'ErrorEAE01', 'Request sent: the administrator will send you a new key.'),
    ('EN', 'ErrorEAE02', 'Unknown user: this e-mail is not registered.'),
    ('EN', 'ErrorEAE03', 'Please type a valid e-mail address.'),
    ('EN', 'ErrorEAK01', 'Wrong key for this user.'),
    ('EN', 'ErrorEAK02', 'Unknown user: this e-mail is not registered.'),
    ('EN', 'ErrorEAK03', 'Please type a valid e-mail address.'),
    ('EN', 'ReqNewKey', 'Ask for an access key'),
    ('EN', 'btnReqNewKey', 'Send request'),
    ('EN', 'EnrollByAuthKey', 'Enrol this device'),
    ('EN', 'btnEnrollByAK', 'Enrol'),
    ('EN', 'UserNotAuth', 'User not authorised'),
    ('EN', 'AccessFail', 'Access failed'),
    ('EN', 'UsrNotAuth', ': user not authenticated'),
    ('EN', 'ForzaUtente', 'Force user'),
    ('EN', 'lblPwd', 'Key'),
    ('EN', 'lblUser', 'User'),
    ('EN', 'lblDominio', 'Domain'),
    ('EN', 'btnCommit', 'OK');

-- valori delle liste: rese (incoterms), esito offerta e motivo del KO
INSERT IGNORE INTO ListValues (TableName, FieldName, Value, Label, Ordinal) VALUES
    ('Quote', 'CodInco', 'EXW', 'EXW - Ex works', 1),
    ('Quote', 'CodInco', 'FCA', 'FCA - Free carrier', 2),
    ('Quote', 'CodInco', 'DAP', 'DAP - Delivered at place', 3),
    ('Quote', 'CodInco', 'DDP', 'DDP - Delivered duty paid', 4),
    ('Quote', 'OfferResult', 'TBD', 'To be defined', 1),
    ('Quote', 'OfferResult', 'OK', 'Accepted', 2),
    ('Quote', 'OfferResult', 'KO', 'Lost', 3),
    ('Quote', 'KoReason', 'NA', '-', 1),
    ('Quote', 'KoReason', 'PRICE', 'Price', 2),
    ('Quote', 'KoReason', 'TIME', 'Delivery time', 3),
    ('Quote', 'KoReason', 'OTHER', 'Other', 4);

-- stati del workflow e messaggi delle e-mail di workflow ({0} = indirizzo dell'offerta)
INSERT IGNORE INTO Vocabolario (Lingua, Lemma, Traduzione) VALUES
    ('EN', 'IdxQState-00', 'Open'),
    ('EN', 'IdxQState-01', 'Sent for approval'),
    ('EN', 'IdxQState-02', 'Approved'),
    ('EN', 'IdxQState-03', 'Released'),
    ('EN', 'subjMailCreate', 'C2P: offer to approve'),
    ('EN', 'objMailCreate', 'An offer waits for approval: <a href="{0}">{0}</a>'),
    ('EN', 'subjMailApprove', 'C2P: offer approved'),
    ('EN', 'objMailApprove', 'Your offer has been approved: <a href="{0}">{0}</a>'),
    ('EN', 'subjMailReject', 'C2P: offer rejected'),
    ('EN', 'objMailReject', 'Your offer has been rejected: <a href="{0}">{0}</a>'),
    ('EN', 'subjMailRelease', 'C2P: offer released'),
    ('EN', 'objMailRelease', 'An offer has been released: <a href="{0}">{0}</a>'),
    ('EN', 'ERR-CS-EXT-001', 'Batch and base cost must be greater than zero.'),
    ('EN', 'ERR-CS-EXT-002', 'Choose an alloy.');

-- tipi matrice delle simulazioni
INSERT IGNORE INTO ListValues (TableName, FieldName, Value, Label, Ordinal) VALUES
    ('Sim', 'TipoDies', 'SOLID', 'Solid', 1),
    ('Sim', 'TipoDies', 'HOLLOW', 'Hollow', 2),
    ('Sim', 'TipoDies', 'SEMIHOLLOW', 'Semi-hollow', 3);

-- filtri e scelte dell'archivio offerte
INSERT IGNORE INTO ListValues (TableName, FieldName, Value, Label, Ordinal) VALUES
    ('Archive', 'Period', '1', 'Free dates', 1),
    ('Archive', 'Period', '2', 'Today', 2),
    ('Archive', 'Period', '3', 'Yesterday', 3),
    ('Archive', 'Period', '4', 'This week', 4),
    ('Archive', 'Period', '5', 'Last 7 days', 5),
    ('Archive', 'Period', '6', 'This month', 6),
    ('Archive', 'Period', '7', 'Last 30 days', 7),
    ('Archive', 'Period', '8', 'Last 366 days', 8),
    ('Archive', 'QState', '-1', 'All', 1),
    ('Archive', 'QState', '0', 'Open', 2),
    ('Archive', 'QState', '1', 'Sent', 3),
    ('Archive', 'QState', '2', 'Approved', 4),
    ('Archive', 'QState', '3', 'Released', 5),
    ('Archive', 'QuoteType', '*', 'All', 1),
    ('Archive', 'QuoteType', 'Q', 'Quotes', 2),
    ('Archive', 'QuoteType', 'S', 'Simulations', 3),
    ('Archive', 'TypeDoc', 'ReportOff', 'Cost sheet', 1),
    ('Archive', 'TypeDoc', 'OffertDOC', 'Offer', 2);

-- etichette inglesi di menu, pulsanti e sezioni
INSERT IGNORE INTO Vocabolario (Lingua, Lemma, Traduzione) VALUES
    ('EN', 'ExistingProductOffer', 'Existing product'), ('EN', 'NewProductOffer', 'New product'), ('EN', 'MakeSim', 'Simulation from an article'),
    ('EN', 'OffersArchive', 'Offers archive'), ('EN', 'StdCostList', 'Standard cost lists'), ('EN', 'MarginReport', 'Margin report'),
    ('EN', 'OfferReport', 'Offer report'), ('EN', 'Import', 'PDM import'), ('EN', 'listValues', 'List values'), ('EN', 'PlantsMan', 'Plants'),
    ('EN', 'AgentsMan', 'Agents'), ('EN', 'RawMatMan', 'Alloys'), ('EN', 'PackageMan', 'Packages'), ('EN', 'Cost2Plant', 'Cost to plant'),
    ('EN', 'DiesGroupMan', 'Dies groups'), ('EN', 'TranspCostMan', 'Transport costs'), ('EN', 'Vocabolario', 'Vocabulary'),
    ('EN', 'updateVoc', 'Reload vocabulary'), ('EN', 'UserAdmin', 'Users'), ('EN', 'NewQuote', 'New quote'), ('EN', 'acCliente', 'Customer'),
    ('EN', 'acArticolo', 'Article'), ('EN', 'acLega', 'Alloy'), ('EN', 'btnNew', 'Add'), ('EN', 'btnInsMissing', 'Add the missing rows'),
    ('EN', 'numRowPag', 'Rows'), ('EN', 'lbHeader', 'Header'), ('EN', 'lbDiesPar', 'Dies'), ('EN', 'lbExtrPar', 'Extrusion'),
    ('EN', 'lbPackPar', 'Packing'), ('EN', 'lbCosts', 'Costs'), ('EN', 'lbQuotation', 'Quotation'), ('EN', 'lbConvQ2S', 'Make a simulation'),
    ('EN', 'lbCreateOffer', 'Create offer'), ('EN', 'lbApprove', 'Approve'), ('EN', 'lbReject', 'Reject'), ('EN', 'lbRelease', 'Release'),
    ('EN', 'lbNewRev', 'New revision'), ('EN', 'CostSheet', 'Cost sheet'), ('EN', 'QuoteHeader', 'Quote'), ('EN', 'SimHeader', 'Simulation'),
    ('EN', 'ExtrPar', 'Extrusion parameters'), ('EN', 'PackPar', 'Packing parameters'), ('EN', 'DiesPar', 'Dies'), ('EN', 'Quotation', 'Quotation'),
    ('EN', 'lbOpen', 'Open'), ('EN', 'lbDuplicate', 'Duplicate'), ('EN', 'lbDelete', 'Delete'), ('EN', 'lbSimulate', 'Simulate'),
    ('EN', 'lbPrint', 'Print'), ('EN', 'lbtSearch', 'Search'), ('EN', 'RevisionHistory', 'Revisions'), ('EN', 'RangeBatch', 'Batch (kg)'),
    ('EN', 'Periodo', 'Period'), ('EN', 'ShowCreate', 'New list'), ('EN', 'CreateStdCostList', 'Create the list'),
    ('EN', 'StdCostListExpl', 'Choose a list date to see the standard costs of every article in every alloy.'),
    ('EN', 'ERR-QLC-001', 'Base cost and batch must be greater than zero.'), ('EN', 'MaRepDataIn', 'Orders file'),
    ('EN', 'MaRepDataProc', 'Acquisition'), ('EN', 'MaRepAnalisys', 'Analysis'), ('EN', 'lnbAddNewUser', 'New user'),
    ('EN', 'lnkReset', 'Clear selection'), ('EN', 'ReqReset', 'Key requested'), ('EN', 'Diritti', 'Rights'), ('EN', 'Devices', 'Devices'),
    ('EN', 'btnNewLemma', 'New lemma'), ('EN', 'lemmiVocab', 'Translations'), ('EN', 'btnNewListVal', 'New value'), ('EN', 'btnHideNewListVal', 'Close'),
    ('EN', 'OfferReportHelp', 'Offers are printed from the offers archive: select them there, choose the document and press Print.'),
    ('EN', 'DiesGroupHelp', 'Upload DiesGroupRaw.csv (CodDiesGroup;DiesPrice_avg;DiesTecLife, header in the first row): its rows update the dies groups.'),
    ('EN', 'TranspCostHelp', 'Upload TranspCostRaw.csv (TranspZone;CodInco;TranspCost, header in the first row): its rows update the transport costs.'),
    ('EN', 'MarginReportHelp', '1. upload the orders file MarginRep_Import.csv (OrderNum;DtOrder;CodClient;CodItem;RawMat;Qty;Price;RawMatCost;CodInco), 2. acquire the orders, 3. see the margins of the orders.'),
    ('EN', 'ERR-FU-001', 'Upload failed:'), ('EN', 'ERR-FU-002', 'This file type is not accepted.');
