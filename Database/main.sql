-- Schema of the empty main.mdb (Jet SQL), made at build time with jetsql.exe into bin/Database/main.mdb.
-- Holds the tables and columns the programs read and write that no code creates itself, in the shape
-- of database version 7 (after DatabaseUpdater's steps 1-7). Tables the code creates when missing are
-- left to it: Teamwork*, Wareneingang*, DokumentBestellung*, and the tables of the BaseDal-based DALs
-- (BuchhaltungKassenbuch*, Eingangsrechnung*, TeamworkProvision).

CREATE TABLE Settings ([Section] text(255), [Key] text(255), [Val] text(255));

CREATE TABLE Lists (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, [Section] text(255), [Val] text(255));

CREATE TABLE StandardTexts (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Category text(255), [Key] text(255), [Val] memo);

CREATE TABLE Employees (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, [Nachname] text(255), [Vorname] text(255), [Titel] text(255), [Position] text(255), [Straße] text(255), [PLZ] text(255), [Ort] text(255), [Land] text(255), [OfficeTelefon] text(255), [OfficeFax] text(255), [OfficeEmail] text(255), [PrivatTelefon1] text(255), [PrivatTelefon2] text(255), [PrivatEmail] text(255), [Gruppe] text(255), [Username] text(255), [Bemerkungen] memo);

CREATE TABLE Customers (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Nummer text(255), Firma text(255), Kontaktperson text(255), Titel text(255), Anrede text(255), Nachname text(255), Vorname text(255), Strasse text(255), PLZ text(255), Ort text(255), Land text(255), Telefon text(255), Telefax text(255), Telefon1 text(255), Telefon2 text(255), Email text(255), Homepage text(255), Kommentar memo, UID text(255), Gruppe text(255), SteuerNr text(255), LieferAdresse memo, PayConditions memo, Rabatt double, Mahnwesen long, PicID long, TypID long, Field1 text(255), Field2 text(255), Field3 text(255), Field4 text(255), Field5 text(255));

CREATE TABLE Products (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, [Name] text(255), Category text(255), SalesPrice currency, StockTot double);

CREATE TABLE Distributors (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, CompanyName text(255), MyCustomerNumber text(255), UID text(255), PayConditions memo, DeliveryTerms memo, [Group] text(255), SupplierNumber text(255), Added DATETIME DEFAULT NOW(), UseVat BIT DEFAULT TRUE, Field1 text(255), Field2 text(255), Field3 text(255), Field4 text(255), Field5 text(255));

CREATE TABLE Invoices (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, ReNr long, Stat text(50), Typ text(50), Datum DATETIME, KundeID long, KundeName text(255), KundeAdresse memo, GesSumNetto currency, TotMwst currency, GesamtBetrag currency, OffeneBetrag currency, MahnStatus long, NextMahnDatum DATETIME, WiederholungStatus long, Wiederholung DATETIME);

CREATE TABLE InRptHeads (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, REID long, Betreff text(255), Datum DATETIME, Lstzeitraum text(255), MwSt long, UID text(255), KndNr text(255), KndFirma text(255), KndAdrr text(255), KndPlz text(255), KndOrt text(255), KndLand text(255), LieferAdresse memo, Template text(255));

CREATE TABLE InRptDetails (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, REID long, ProdID long, Menge double, Einheit text(255), Betrag currency, Rabatt double, Summe currency, ProdMwst double);

CREATE TABLE InRepetitions (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, REID long, Zeit text(50), BisGesamt long, TotWiederholung long, [Max] long, DatumBis DATETIME);

CREATE TABLE Payments (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, REID long, Datum DATETIME, Betrag currency, Skonto currency, Status text(50), Bemerkungen memo);

CREATE TABLE Offers (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, KVNr long, Stat text(50));

CREATE TABLE DokumentAuftrag (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Status text(50), LieferAdresse memo, Template text(255));

CREATE TABLE DokumentAuftragProdukte (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, ProdID long, SummeNetto decimal(24,6));

CREATE TABLE DokumentGutschrift (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Status text(50), Betreff text(255), Datum DATETIME DEFAULT NOW() NOT NULL, Leistungszeitraum text(255), KundeID long, KundenName text(255), Kontaktperson text(255), Adresse text(255), Plz text(255), Ort text(255), Land text(255), UID text(255), MwStAktiv smallint DEFAULT 1, SummeNetto decimal(24,6), SummeBrutto decimal(24,6), ExtraText memo, Bearbeiter text(255), LieferAdresse memo, Template text(255));

CREATE TABLE DokumentGutschriftProdukte (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, GutschriftID long, MwStProzent decimal(24,6), SummeNetto decimal(24,6), SummeBrutto decimal(24,6));

-- the schema above is version 7: DatabaseUpdater.UpdateDatabase has nothing left to do
INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('Database', 'Version', '7');
