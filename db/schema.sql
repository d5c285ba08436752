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

-- 004 BaseLinker: articles offered to BaseLinker and their links; prices, VAT, contractors and rates they are priced with
ALTER TABLE artykul
    ADD COLUMN IF NOT EXISTS producent varchar(100),
    ADD COLUMN IF NOT EXISTS opis text,
    ADD COLUMN IF NOT EXISTS waga numeric(12,3),
    ADD COLUMN IF NOT EXISTS nr_stawki_vat integer,
    ADD COLUMN IF NOT EXISTS nr_motonet varchar(40),
    ADD COLUMN IF NOT EXISTS podstawowa_cena_zbytu numeric(14,2),
    ADD COLUMN IF NOT EXISTS nr_waluty_zbytu integer,
    ADD COLUMN IF NOT EXISTS cena_bazowa numeric(14,2),
    ADD COLUMN IF NOT EXISTS nr_waluty_bazowej integer,
    ADD COLUMN IF NOT EXISTS nr_grupy_rabatowej integer,
    ADD COLUMN IF NOT EXISTS narzut_cena_bazowa char(1);

-- product_id, category_id: BaseLinker's ids, '' = not sent; a row offers the article
CREATE TABLE artykul_baselinker (
    art_id integer NOT NULL UNIQUE REFERENCES artykul,
    product_id varchar(20) NOT NULL DEFAULT '',
    category_id varchar(20) NOT NULL DEFAULT ''
);

CREATE TABLE s_stawka_vat (
    nr_stawki_vat integer PRIMARY KEY,
    oznaczenie varchar(10) NOT NULL,
    procent_vat numeric(5,2) NOT NULL
);

-- przelicznik: the prefix's price multiplier
CREATE TABLE s_prefiks (
    prefiks varchar(10) PRIMARY KEY,
    przelicznik numeric(10,4) NOT NULL DEFAULT 1,
    aktywny char(1) NOT NULL DEFAULT 'T'
);

-- rates in the default currency per unit
ALTER TABLE s_waluta
    ADD COLUMN IF NOT EXISTS kurs_exportowy numeric(10,4),
    ADD COLUMN IF NOT EXISTS kurs_detaliczny numeric(10,4);

ALTER TABLE kontrahent
    ADD COLUMN IF NOT EXISTS filia_id integer NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS nr_waluty integer NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS wyliczanie_ujemnego_rabatu char(1) NOT NULL DEFAULT 'N';

-- rabat: percent off the sales price; below 0 a markup
CREATE TABLE kontrahent_rabat (
    kontr_id integer NOT NULL REFERENCES kontrahent,
    nr_grupy_rabatowej integer NOT NULL,
    rabat numeric(6,2) NOT NULL,
    PRIMARY KEY (kontr_id, nr_grupy_rabatowej)
);

CREATE TABLE baselinker_log (
    id serial PRIMARY KEY,
    data timestamp NOT NULL,
    metoda varchar(50) NOT NULL,
    zapytanie text,
    odpowiedz text
);
