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

-- 008 Sprzedaz: prices and margins of lines, their sales sources, goods-receipt lock events
-- A goods receipt is a warehouse document whose rodzaj is a receipt type's code (PZ, PW, PGW, INW, KO);
-- kurs: the document's exchange rate
ALTER TABLE dokument_mag ALTER COLUMN rodzaj TYPE varchar(3);
ALTER TABLE dokument_mag ADD COLUMN IF NOT EXISTS kurs numeric NOT NULL DEFAULT 1;
-- skonto: discount in percent; kurs: exchange rate (both may be missing)
ALTER TABLE dokument_sp ADD COLUMN IF NOT EXISTS skonto numeric;
ALTER TABLE dokument_sp ADD COLUMN IF NOT EXISTS kurs numeric;
-- cena: net unit sale price; marza/narzut: margin/mark-up in percent; poz_id_pz: the receipt line
-- the line's goods come from; wydana_terminalem 'T': dispatched by terminal
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS art_id integer;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS ilosc numeric NOT NULL DEFAULT 0;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS cena numeric NOT NULL DEFAULT 0;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS cena_zakupu numeric NOT NULL DEFAULT 0;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS marza numeric;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS narzut numeric;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS poz_id_pz integer;
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS wydana_terminalem char(1) NOT NULL DEFAULT 'N';

-- Sales-source assignments asked for a line (0 = none); rodzaje_dokumentow: codes of the receipt
-- types it may draw from
CREATE TABLE pozycja_zrodlo_sprzedazy (
    id serial PRIMARY KEY,
    poz_id integer NOT NULL,
    nr_magazynu integer NOT NULL,
    art_id integer NOT NULL,
    ilosc numeric NOT NULL,
    art_id_nadrzedny integer NOT NULL,
    poz_id_pz integer NOT NULL,
    art_id_regenerowany integer NOT NULL,
    poz_id_regenerowana integer NOT NULL,
    ilosc_regenerowana numeric NOT NULL,
    rodzaje_dokumentow varchar(50) NOT NULL
);

-- Lock events: line poz_id locks (ilosc > 0) or releases (ilosc < 0) receipt line poz_id_pz;
-- rodzaj: the event type (GoodReceiptEntryLockEventType). Active locks are the sums per receipt line.
CREATE TABLE blokada_dostawy_zdarzenie (
    id serial PRIMARY KEY,
    poz_id integer NOT NULL,
    poz_id_pz integer NOT NULL,
    ilosc numeric NOT NULL,
    rodzaj integer NOT NULL
);

-- 016 Depot: locations of a depot, articles in a depot with their available stock, the quantity
-- of an article per location and its history
CREATE TABLE magazyn_lokalizacja (
    lok_id integer PRIMARY KEY,
    nr_magazynu integer NOT NULL REFERENCES magazyn,
    nazwa varchar(50) NOT NULL,
    komis char(1) NOT NULL DEFAULT 'N',
    komis_tymczasowy char(1) NOT NULL DEFAULT 'N'
);

-- stan / stan_komis: available regular / consignment stock of the article in the depot
CREATE TABLE artykul_magazyn (
    artmag_id integer PRIMARY KEY,
    art_id integer NOT NULL REFERENCES artykul,
    nr_magazynu integer NOT NULL REFERENCES magazyn,
    stan numeric NOT NULL DEFAULT 0,
    stan_komis numeric NOT NULL DEFAULT 0
);

CREATE TABLE artykul_magazyn_lokalizacja (
    artmag_id integer NOT NULL REFERENCES artykul_magazyn,
    lok_id integer NOT NULL REFERENCES magazyn_lokalizacja,
    ilosc numeric NOT NULL,
    domyslna char(1) NOT NULL DEFAULT 'N',
    PRIMARY KEY (artmag_id, lok_id)
);

-- ilosc_przed NULL: the article was newly assigned to the location (moved from lok_id_zrodlowa, if given)
CREATE TABLE artykul_magazyn_lokalizacja_historia (
    hist_id serial PRIMARY KEY,
    artmag_id integer NOT NULL REFERENCES artykul_magazyn,
    lok_id integer NOT NULL REFERENCES magazyn_lokalizacja,
    uzyt_id integer NOT NULL,
    lok_id_zrodlowa integer,
    ilosc_przed numeric,
    ilosc numeric NOT NULL,
    data timestamp NOT NULL DEFAULT now()
);

-- 013 DepotReleases: the releases of lines made with a scanner
CREATE TABLE pozycja_wydanie_skaner (
    wyd_id serial PRIMARY KEY,
    poz_id integer NOT NULL REFERENCES pozycja,
    artmag_id integer NOT NULL,
    lok_id integer NOT NULL,
    ilosc numeric NOT NULL,
    data timestamp NOT NULL DEFAULT now()
);

-- 002/010/014 PrintTemplates: print templates of document types and the print settings' images
-- rodzaj_dokumentu: the document type's database code (PZ, KO, ...); konfiguracja: the sections as JSON
CREATE TABLE wydruk_szablon (
    szablon_id integer PRIMARY KEY,
    rodzaj_dokumentu varchar(5) NOT NULL,
    data_wprowadzenia timestamp NOT NULL DEFAULT now(),
    nazwa varchar(100) NOT NULL,
    tresc_html text,
    konfiguracja text
);

-- one row; logo: a complete img src, the other three: image bytes
CREATE TABLE wydruk_ustawienia (
    logo text,
    logo_krd bytea,
    logo_kod_kreskowy bytea,
    logo_qr_ksef bytea
);

-- 006/012/017/018 SelroTro integration: the supplier's online accounts and its stock of the articles
-- mpf 'T' = the contractor is the supplier whose price lists are synchronised
ALTER TABLE kontrahent ADD COLUMN IF NOT EXISTS mpf char(1) NOT NULL DEFAULT 'N';

-- adres_ws1 (main) and adres_ws2 (backup): the service's base addresses, ending with '/'
CREATE TABLE dostawca_online (
    kontr_id integer NOT NULL REFERENCES kontrahent,
    k_fiks varchar(50),
    k_motonet varchar(50),
    adres_ws1 varchar(200),
    adres_ws2 varchar(200),
    aktywny char(1) NOT NULL DEFAULT 'T'
);

-- column order as 012's positional insert from its staging table needs
CREATE TABLE artykul_selrotro (
    art_id integer PRIMARY KEY REFERENCES artykul,
    art_rodzaj varchar(1) NOT NULL,
    stan_magazyn_chorzow integer NOT NULL,
    stan_magazyn_warszawa integer NOT NULL,
    stan_magazyn_swiebodzin integer NOT NULL,
    minimalna_ilosc_zamowienia integer NOT NULL
);

-- 007 NadawanieLokalizacji: articles' location codes per warehouse
CREATE TABLE artykul_lokalizacja (
    art_id integer NOT NULL REFERENCES artykul,
    nr_magazynu integer NOT NULL REFERENCES magazyn,
    lokalizacja varchar(50) NOT NULL,
    PRIMARY KEY (art_id, nr_magazynu)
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
ALTER TABLE pozycja ADD COLUMN IF NOT EXISTS stawka_vat varchar(5);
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
