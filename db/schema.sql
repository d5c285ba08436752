-- Database of the DalraRo parts and the host stand-in: schema mbiz, which every connection
-- finds first (012 creates mbiz.* tables and reads them unqualified).
SET client_min_messages = warning;
DROP SCHEMA IF EXISTS mbiz CASCADE;
CREATE SCHEMA mbiz;
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path TO mbiz, public', current_database()); END $$;
SET search_path TO mbiz, public;

-- Host: warehouses and currencies
CREATE TABLE magazyn (
    nr_magazynu integer PRIMARY KEY,
    nazwa varchar(100) NOT NULL,
    filia_id integer NOT NULL,
    aktywny char(1) NOT NULL DEFAULT 'T',
    glowny_dla_filii char(1) NOT NULL DEFAULT 'N',
    obsluga_terminali char(1) NOT NULL DEFAULT 'N'
);

CREATE TABLE s_waluta (
    nr_waluty integer PRIMARY KEY,
    symbol varchar(3) NOT NULL,
    aktywna char(1) NOT NULL DEFAULT 'T',
    domyslna char(1) NOT NULL DEFAULT 'N'
);

-- Host: users and their rights in a branch
CREATE TABLE uzytkownik (
    uzyt_id integer PRIMARY KEY,
    nazwa varchar(100) NOT NULL,
    admin char(1) NOT NULL DEFAULT 'N'
);

CREATE TABLE uzytkownik_prawo (
    uzyt_id integer NOT NULL REFERENCES uzytkownik,
    filia_id integer NOT NULL,
    prawo varchar(50) NOT NULL,
    PRIMARY KEY (uzyt_id, filia_id, prawo)
);

-- Host: articles and their barcodes
CREATE TABLE artykul (
    art_id integer PRIMARY KEY,
    nazwa varchar(200) NOT NULL,
    rodzaj varchar(1) NOT NULL DEFAULT 'T',
    prefiks varchar(10) NOT NULL,
    indeks varchar(30) NOT NULL,
    prefiks_indeks varchar(40) NOT NULL
);

CREATE TABLE artykul_kodkreskowy (
    art_id integer NOT NULL REFERENCES artykul,
    kod_kreskowy varchar(50) NOT NULL,
    typ varchar(10) NOT NULL DEFAULT 'EAN'
);

-- 001 Dostawy: contractors' routes and deliveries, warehouse and sales documents
CREATE TABLE kontrahent (
    kontr_id integer PRIMARY KEY,
    skrot varchar(50) NOT NULL,
    nazwa varchar(200)
);

CREATE TABLE s_trasa (
    tr_id integer PRIMARY KEY,
    symbol varchar(50) NOT NULL
);

-- dzien: sum of the weekdays' flags (Monday 1, Tuesday 2, ... Saturday 32); only the time of godzina counts
CREATE TABLE s_dostawa (
    dost_id integer PRIMARY KEY,
    nazwa varchar(100) NOT NULL,
    godzina timestamp NOT NULL,
    dzien integer NOT NULL
);

CREATE TABLE kontr_dostawy (
    kontr_id integer NOT NULL REFERENCES kontrahent,
    dost_id integer NOT NULL REFERENCES s_dostawa,
    tr_id integer NOT NULL REFERENCES s_trasa
);

-- rodzaj 'W' = WZ; status 'S' = cancelled
CREATE TABLE dokument_mag (
    dokmag_id integer PRIMARY KEY,
    numer varchar(50) NOT NULL,
    kontr_id integer NOT NULL REFERENCES kontrahent,
    rodzaj char(1) NOT NULL,
    status char(1) NOT NULL,
    data_wystawienia timestamp NOT NULL
);

CREATE TABLE dokument_mag_dostawy (
    dokmag_id integer NOT NULL REFERENCES dokument_mag,
    dost_id integer NOT NULL REFERENCES s_dostawa,
    tr_id integer NOT NULL REFERENCES s_trasa
);

-- rodzaj 'F' = invoice, 'G' = receipt; status 'W' = issued
CREATE TABLE dokument_sp (
    doksp_id integer PRIMARY KEY,
    numer varchar(50) NOT NULL,
    rodzaj char(1) NOT NULL,
    status char(1) NOT NULL
);

CREATE TABLE pozycja (
    poz_id integer PRIMARY KEY,
    dokmag_id integer REFERENCES dokument_mag,
    doksp_id integer REFERENCES dokument_sp
);

-- 003 JpkExport: host settings (key/value) and what the JPK export reads of documents
-- Firma.* keys: the company's Nip, Nazwa, SymbolUS (tax office code), Ulica, NrDomu, KodPocztowy, Miejscowosc, Email
CREATE TABLE konfiguracja (
    klucz varchar(100) PRIMARY KEY,
    wartosc text
);

ALTER TABLE kontrahent ADD COLUMN IF NOT EXISTS nip varchar(20);
ALTER TABLE kontrahent ADD COLUMN IF NOT EXISTS adres varchar(200);
ALTER TABLE artykul ADD COLUMN IF NOT EXISTS jm varchar(10) NOT NULL DEFAULT 'szt.';
ALTER TABLE dokument_mag ADD COLUMN IF NOT EXISTS nr_magazynu integer;
-- data_wystawienia: date of issue; nr_waluty: the invoice's currency
ALTER TABLE dokument_sp ADD COLUMN IF NOT EXISTS data_wystawienia timestamp;
ALTER TABLE dokument_sp ADD COLUMN IF NOT EXISTS kontr_id integer;
ALTER TABLE dokument_sp ADD COLUMN IF NOT EXISTS nr_waluty integer;
-- stawka_vat: the line's VAT rate as on the invoice ('23', '8', '5', '0', 'zw')
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS art_id integer;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS ilosc numeric;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS cena_netto numeric;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS stawka_vat varchar(5);
