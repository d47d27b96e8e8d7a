-- PostgreSQL schema of the back-office program.

create table operatori (id serial primary key, username text not null unique, password text not null, usergrant int not null default 0);
create table configurazione (nome text primary key, valore text);
create table mailbox (id serial primary key, destinatario text, template text, parametri text, allegato bytea);

-- Courses
create table corsi (id serial primary key, titolo text, datainizio date, datafine date);
create table corsisessioni (id serial primary key, idcorso int not null, descrizione text, datainizio timestamp, datafine timestamp,
    elementodidattico int not null default 0, numeropartecipanti int not null default 0, selezionabile int not null default 1, sede text, indirizzo text,
    numerooverbooking int not null default 0, crediti int not null default 0, isonair int not null default 0, attachments text);
create table partecipanti (id serial primary key, idcorso int, idsessione int, nome text, cognome text, codicefiscale text, mail text);
create table relatori (id serial primary key, nome text, cognome text, email text);
create table corsirelatori (id serial primary key, idcorso int not null, idrelatore int not null references relatori, filecurriculum text,
    tiporelatore int not null default 0, idsessione int not null default 0);
create table allegati (id serial primary key, tipo int, riferimento int, idriferimento text, nomefile text, contenuto bytea);
create table timbrature (id serial primary key, idsessione int not null, codicefiscale text not null, orario timestamp not null, operazione text not null);

-- Web users and the S.O. area
create table utentiweb (id serial primary key, codicefiscale text, nome text, cognome text, idstato int not null default 0, numordine text,
    numodontoiatra text, indirizzo text, localita text, cap text, provincia text, telefono text, telefonoalternativo text, fax text, cellulare text,
    email text, pec text, username text, datanascita date, dataregistrazione timestamp default now(), luogonascita text, sesso text, note text,
    annolaurea int not null default 0, annoabilitazione int not null default 0, annoiscrizione int not null default 0, idspecializzazione int not null default 0,
    universita text, specializzazione text, titolo text, qualifica text, abilitato int not null default 0, rifiutato int not null default 0,
    richiestainattesa int not null default 0, newsletter int not null default 0);
create table messaggiso (id serial primary key, titolo text, testo text, data date default current_date);

-- Website content and newsletters
create table messaggi (id serial primary key, tipo int not null default 0, titolo text, testo text, datapubblicazione timestamp);
create table newsletter (id serial primary key, categoria int not null default 0, titolo text, data date default current_date);
create table newsletterutenti (id serial primary key, email text, nome text, cognome text);
create table notifiche (id serial primary key, titolo text, testo text, data timestamp default now());
create table files (id serial primary key, nomefile text, descrizione text, data date default current_date);
create table messaggiprimapagina (id serial primary key, titolo text, testo text, data date default current_date);

-- Members, reports and tools
create table iscritti (id serial primary key, codicefiscale text, cognome text, nome text, numeroiscrizione text, email text);
create table smartcard (id serial primary key, codicefiscale text, cognome text, nome text, stampata int not null default 0);
create table richiestepec (id serial primary key, codicefiscale text, nominativo text, pec text, data date default current_date);
create table segnalazioniabusi (id serial primary key, nominativo text, descrizione text, data date default current_date);
create table accessiweb (id serial primary key, pagina text, dataora timestamp default now());
create table interrogazioni (id serial primary key, nome text, testosql text);
create table fnomceo (id serial primary key, codicefiscale text, cognome text, nome text, albo text);

-- Tables written through the REST API
create table pecpagamenti (id serial primary key, idflusso text, idposizionedebitoria text, iuv text, stato text, codfiscale text, nominativo text,
    importo numeric, datapagamento timestamp, datascadenza timestamp, datafinevalidita timestamp, anno int);
create table etiscritti (id serial primary key, codicefiscale text, cognome text, nome text, emailpec text, emailprivato text, dataiscrizione timestamp,
    numalbomedici text, numalboodontoiatri text, telefono text, cellulare text);

insert into configurazione (nome, valore) values ('RestApiUri', 'http://127.0.0.1:8089/'), ('SegreteriaECMMail', 'segreteria.ecm@ordinemedici.example');
