-- Stand-in for the SteamWare framework of the maker (not available here): its own tables
-- (users, rights, pages, enrolled devices, vocabulary) in MariaDB, with the seed needed to enter
-- the program the first time.

CREATE TABLE IF NOT EXISTS Utenti (
    USER_NAME   VARCHAR(100) NOT NULL PRIMARY KEY,   -- e-mail dell'utente
    Cognome     VARCHAR(100) NOT NULL DEFAULT '',
    Nome        VARCHAR(100) NOT NULL DEFAULT '',
    Code        VARCHAR(50)  NOT NULL DEFAULT '',
    Dominio     VARCHAR(50)  NOT NULL DEFAULT '',    -- login di dominio (dominio\utente)
    UserAD      VARCHAR(100) NOT NULL DEFAULT '',
    CodGruppo   VARCHAR(50)  NOT NULL DEFAULT '',
    CodCDC      VARCHAR(50)  NOT NULL DEFAULT '',
    lingua      VARCHAR(5)   NOT NULL DEFAULT 'EN',
    authKey     VARCHAR(50)  NOT NULL DEFAULT '',
    numAuth     INT          NOT NULL DEFAULT 1,     -- dispositivi ammessi
    Attivo      TINYINT(1)   NOT NULL DEFAULT 1,
    reqReset    TINYINT(1)   NOT NULL DEFAULT 0,     -- richiesta nuova chiave
    dtReqReset  DATETIME     NULL
);

CREATE TABLE IF NOT EXISTS Funzioni (
    CodFunzione VARCHAR(50)  NOT NULL PRIMARY KEY,
    Descrizione VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Diritti (
    USER_NAME   VARCHAR(100) NOT NULL,
    CodModulo   VARCHAR(50)  NOT NULL,
    CodFunzione VARCHAR(50)  NOT NULL,
    PRIMARY KEY (USER_NAME, CodModulo, CodFunzione)
);

-- pagine che richiedono uno dei diritti elencati (le altre: ogni utente riconosciuto)
CREATE TABLE IF NOT EXISTS Pagine (
    Pagina      VARCHAR(100) NOT NULL,
    CodFunzione VARCHAR(50)  NOT NULL,
    PRIMARY KEY (Pagina, CodFunzione)
);

CREATE TABLE IF NOT EXISTS AnagDevices (
    IdxDevice    INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
    USER_NAME    VARCHAR(100) NOT NULL,
    deviceSecret VARCHAR(64)  NOT NULL UNIQUE,
    lastIPv4     VARCHAR(50)  NOT NULL DEFAULT '',
    reverseHost  VARCHAR(200) NOT NULL DEFAULT '',
    Description  VARCHAR(500) NOT NULL DEFAULT '',   -- user agent
    dtIns        DATETIME     NOT NULL,
    dtLast       DATETIME     NOT NULL
);

CREATE TABLE IF NOT EXISTS Vocabolario (
    Lingua      VARCHAR(5)   NOT NULL,
    Lemma       VARCHAR(200) NOT NULL,
    Traduzione  TEXT         NOT NULL,
    PRIMARY KEY (Lingua, Lemma)
);

INSERT IGNORE INTO Funzioni (CodFunzione, Descrizione) VALUES
    ('SuperAdmin', 'Super amministratore'),
    ('Admin', 'Amministratore'),
    ('SuperUser', 'Utente esperto'),
    ('User', 'Utente');

-- primo accesso: l'amministratore registra il suo dispositivo con e-mail + chiave
INSERT IGNORE INTO Utenti (USER_NAME, Cognome, Nome, CodGruppo, authKey, numAuth) VALUES
    ('admin@c2p.local', 'Admin', 'C2P', 'ADMIN', 'C2P-FIRST-ACCESS', 5);
INSERT IGNORE INTO Diritti (USER_NAME, CodModulo, CodFunzione) VALUES
    ('admin@c2p.local', 'C2P', 'SuperAdmin'),
    ('admin@c2p.local', 'C2P', 'Admin'),
    ('admin@c2p.local', 'C2P', 'SuperUser'),
    ('admin@c2p.local', 'C2P', 'User');

INSERT IGNORE INTO Pagine (Pagina, CodFunzione) VALUES
    ('AgentsMan', 'Admin'), ('PlantsMan', 'Admin'), ('RawMatMan', 'Admin'), ('PackageMan', 'Admin'),
    ('DiesGroupMan', 'Admin'), ('TranspCostMan', 'Admin'), ('Import', 'Admin'), ('Utilities', 'Admin'),
    ('Cost2Plant', 'Admin'), ('Settings', 'Admin'),
    ('listValues', 'SuperAdmin'), ('Vocabolario', 'SuperAdmin'), ('updateVoc', 'SuperAdmin'), ('DbSync', 'SuperAdmin');
