-- C2P: dati iniziali dell'applicazione (tabelle SteamWare: utente di default del login e
-- traduzioni inglesi dei messaggi).

-- utente di default (appSetting defaultUser come dominio e utente) con i soli diritti base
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
