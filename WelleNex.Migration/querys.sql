Alter Table Distributors add column MyCustomerNumber text(255)
Alter Table Distributors add column UID text(255)
Alter Table Distributors add column PayConditions memo
Alter Table Distributors add column DeliveryTerms memo
Alter Table Distributors add column [Group] text(255)
Alter Table Distributors add column SupplierNumber text(255)
Alter Table Distributors add column Added DATETIME DEFAULT NOW()
Alter Table Distributors add column UseVat BIT DEFAULT TRUE
Alter Table Distributors add column Field1 text(255)
Alter Table Distributors add column Field2 text(255)
Alter Table Distributors add column Field3 text(255)
Alter Table Distributors add column Field4 text(255)
Alter Table Distributors add column Field5 text(255)
Alter Table Customers alter LieferAdresse memo
Alter table InRptHeads alter LieferAdresse memo
Alter table DokumentAuftrag alter LieferAdresse memo
Alter table DokumentGutschrift alter LieferAdresse memo
Alter Table InRptHeads add column Template text(255)
update InRptHeads set Template='' where Template Is Null
Alter Table DokumentAuftrag add column Template text(255)
update DokumentAuftrag set Template='' where Template Is Null
Alter Table DokumentGutschrift add column Template text(255)
update DokumentGutschrift set Template='' where Template Is Null
Alter Table InRptDetails add column Einheit text(255)
Alter Table InRptDetails add column Betrag currency
DELETE FROM Settings WHERE [Section]='Database' AND [Key]='Version'
INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('Database', 'Version', '7')
