/*
 * Upgrades combit List & Label 17 project files in place, using the DOM classes plus plain text
 * edits of the file. add_reminder_layer adds a hidden reminder layer named Mahnung, and on it a
 * subject text and a payment table built by create_reminder_subject and create_reminder_table;
 * each of those does nothing when its object already exists. MigrateTo2012 clears the
 * [UsedIdentifiers] section, then renames old field names to new ones in texts, RTF objects, table
 * lines, fields and sum variables, turns some text cells into RTF fields, saves, and finally
 * rewrites the saved file as text. The renames come from the ordered key/value list in
 * Migration2012Values. SearchAndReplace applies them while skipping quoted literals,
 * SearchAndReplaceRTF only touches text between guillemet markers, and ObjectReflection reaches a
 * string property by name. Both public file methods open the project read-write and save, close
 * and dispose it in a finally block.
 */
using combit.ListLabel17;
using combit.ListLabel17.Dom;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WelleNex.BusinessLayer.Upgrade
{
	/// <summary>
	/// Holds no state; the two file methods own the ListLabel and ProjectList they create, while
	/// the create methods work on a project the caller has opened and will save.
	/// </summary>
	public static class ReportUpgrade
	{
		/// <summary>
		/// Returns false and changes nothing when an ObjectText named Mahnbetreff exists. Otherwise
		/// it adds that text, sets the condition not DokumentTyp.Mahnung on the Artikelliste
		/// container and on the Dokument-Nummer and Rechnungsnummer texts, and returns true.
		/// Because of the early return, those conditions are only set on the call that creates the
		/// subject. A layer_id of -1 or lower leaves LayerId at its default.
		/// </summary>
		public static bool create_reminder_subject(ProjectList proj, int layer_id)
		{
			bool reminder_subject = false;

			// A match needs both the type and the exact name; an object of another type named
			// Mahnbetreff does not stop the creation.
			for (int i = 0; i < proj.Objects.Count; i++)
			{
				object obj = proj.Objects[i];
				if (obj is ObjectText)
				{
					if (((ObjectText)obj).Name == "Mahnbetreff")
					{
						reminder_subject = true;
						return false;
					}
				}
			}
			if (!reminder_subject)
			{
				// Passing proj.Objects to the constructor attaches the new object to the project,
				// so no separate add call follows. Top 100000 plus Height 15000 ends at 115000,
				// which is the Top of the container made by create_reminder_table, so subject and
				// table stack directly; both start at Left 18000.
				ObjectText subject = new ObjectText(proj.Objects);
				subject.Name = "Mahnbetreff";
				subject.Position.Left = "18000";
				subject.Position.Top = "100000";
				subject.Position.Width = "160000";
				subject.Position.Height = "15000";
				// The subject prints only on reminder documents, while the objects changed further
				// down get the negated condition and print only on other document types.
				subject.Condition = "DokumentTyp.Mahnung";
				subject.Filling.Style = "0";
				if (layer_id > -1) subject.LayerId = layer_id;

				Paragraph paragraph_subject = new Paragraph(subject.Paragraphs);
				paragraph_subject.Contents = "Mahnung.Betreff";
				paragraph_subject.Font.Bold = "True";
				paragraph_subject.Font.Default = "False";
				paragraph_subject.Font.Size = "11";


				// Contents are List & Label formulas: this one joins the Betreff variable, the
				// literal " vom " and the invoice date, unlike the first paragraph, which is a
				// single field.
				Paragraph paragraph_date = new Paragraph(subject.Paragraphs);
				paragraph_date.Contents = "Betreff + \" vom \" + Mahnung.Rechnungsdatum";
				paragraph_date.Font.Bold = "True";
				paragraph_date.Font.Default = "False";
				paragraph_date.Font.Size = "11";


			}
			// Each of the three loops that follow scans the whole list, so every object of the
			// right type and name gets the condition, not just the first one found.
			for (int i = 0; i < proj.Objects.Count; i++)
			{
				object obj = proj.Objects[i];
				if (obj is ObjectReportContainer)
				{
					if (((ObjectReportContainer)obj).Name == "Artikelliste")
					{
						((ObjectReportContainer)obj).Condition = "not DokumentTyp.Mahnung";
					}
				}

			}

			for (int i = 0; i < proj.Objects.Count; i++)
			{
				object obj = proj.Objects[i];
				if (obj is ObjectText)
				{
					if (((ObjectText)obj).Name == "Dokument-Nummer")
					{
						((ObjectText)obj).Condition = "not DokumentTyp.Mahnung";
					}
				}

			}

			for (int i = 0; i < proj.Objects.Count; i++)
			{
				object obj = proj.Objects[i];
				if (obj is ObjectText)
				{
					if (((ObjectText)obj).Name == "Rechnungsnummer")
					{
						((ObjectText)obj).Condition = "not DokumentTyp.Mahnung";
					}
				}

			}
			return true;
		}
		/// <summary>
		/// Follows the same pattern as create_reminder_subject: returns false untouched when a
		/// report container named Mahnung exists, otherwise builds it with one table and returns
		/// true. Only the container gets the layer, and only for a layer_id above -1.
		/// </summary>
		public static bool create_reminder_table(ProjectList proj, int layer_id)
		{
			bool reminder_table = false;
			for (int i = 0; i < proj.Objects.Count; i++)
			{
				object obj = proj.Objects[i];
				if (obj is ObjectReportContainer)
				{
					if (((ObjectReportContainer)obj).Name == "Mahnung")
					{
						reminder_table = true;
						return false;
					}
				}

			}
			if (!reminder_table)
			{
				// Top 115000 starts right under the subject text, and Height 145000 puts the
				// bottom at 260000. The width 176000 matches the full-width fields inside, such as
				// Vortext and Zahlungsbedingungen.
				ObjectReportContainer container = new ObjectReportContainer(proj.Objects);
				container.Name = "Mahnung";
				container.Position.Left = "18000";
				container.Position.Top = "115000";
				container.Position.Width = "176000";
				container.Position.Height = "145000";
				container.DefaultFont.Default = "False";
				container.DefaultFont.Size = "11";
				container.Condition = "DokumentTyp.Mahnung";
				container.Filling.Style = "0";
				if (layer_id > -1) container.LayerId = layer_id;
				#region Tabelle
				// All four sides of the table's default frame are switched off, so cells print
				// without lines unless a field sets its own frame.
				SubItemTable table = new SubItemTable(container.SubItems);
				table.DefaultFrame.Top.Line.Visible = "False";
				table.DefaultFrame.Right.Line.Visible = "False";
				table.DefaultFrame.Bottom.Line.Visible = "False";
				table.DefaultFrame.Left.Line.Visible = "False";

				// Header lines are appended in creation order, the Vortext block first and then
				// the payments heading; ReservedSpace.Bottom 5000 keeps a gap below the Vortext.
				TableLineHeader vortext = new TableLineHeader(table.Lines.Header);
				vortext.Name = "Vortext";
				vortext.ReservedSpace.Bottom = "5000";
				TableFieldRtf vortext_rtf = new TableFieldRtf(vortext.Fields);
				// The guillemets mark a field name inside RTF contents; during migration,
				// SearchAndReplaceRTF rewrites only text between such markers.
				vortext_rtf.Contents = "«Vortext»";
				vortext_rtf.Width = "176000";
				vortext_rtf.Filling.Style = "0";

				TableLineHeader zahlungen = new TableLineHeader(table.Lines.Header);
				zahlungen.Name = "Bisherige Zahlungen";
				// Cond yields False when SummeEingaenge is empty, so the heading prints only when
				// there are payments to list.
				zahlungen.Condition = "Cond(Mahnung.SummeEingaenge = \"\",False,True)";
				TableFieldText zahlungen_text = new TableFieldText(zahlungen.Fields);
				zahlungen_text.Contents = "\"Bisherige Zahlungen\"";
				zahlungen_text.Width = "176000";
				zahlungen_text.Filling.Style = "0";

				// The data line prints once per data record, with the payment date and the amount.
				TableLineData z_liste = new TableLineData(table.Lines.Data);
				z_liste.Name = "Bisherige Zahlungen";

				TableFieldText z_datum = new TableFieldText(z_liste.Fields);
				z_datum.Contents = "Mahnung.EingangsDatum";
				z_datum.Filling.Style = "0";

				TableFieldText z_betrag = new TableFieldText(z_liste.Fields);
				z_betrag.Contents = "Mahnung.EingangsBetrag";
				z_betrag.Filling.Style = "0";
				z_betrag.AlignmentHorizontal.Alignment = "2";

				// Each amount footer reserves 100000 on the left and gives the label 46000, which
				// ends at 146000 inside the 176000 width; the amount field sets no Width of its
				// own.
				TableLineFooter zs_betrag = new TableLineFooter(table.Lines.Footer);
				zs_betrag.Name = "Rechnungsbetrag";
				zs_betrag.ReservedSpace.Left = "100000";
				TableFieldText zsbr_text = new TableFieldText(zs_betrag.Fields);
				zsbr_text.Contents = "\"Rechnungsbetrag\"";
				zsbr_text.Width = "46000";
				zsbr_text.Filling.Style = "0";

				TableFieldText zsbr_betrag = new TableFieldText(zs_betrag.Fields);
				// The currency symbol and a space are joined before the amount, so a Waehrung of
				// EUR and an amount of 12.50 print as EUR 12.50.
				zsbr_betrag.Contents = "Waehrung + \" \" + Mahnung.Rechnungsbetrag";
				zsbr_betrag.Filling.Style = "0";
				zsbr_betrag.AlignmentHorizontal.Alignment = "2";



				TableLineFooter summe_eingaenge = new TableLineFooter(table.Lines.Footer);
				summe_eingaenge.Name = "Summe Eingänge";
				summe_eingaenge.ReservedSpace.Left = "100000";
				TableFieldText sa_text = new TableFieldText(summe_eingaenge.Fields);
				sa_text.Contents = "\"Summe Eingänge\"";
				sa_text.Width = "46000";
				sa_text.Filling.Style = "0";

				TableFieldText sa_betrag = new TableFieldText(summe_eingaenge.Fields);
				sa_betrag.Contents = "Waehrung + \" \" + Mahnung.SummeEingaenge";
				sa_betrag.Filling.Style = "0";
				sa_betrag.AlignmentHorizontal.Alignment = "2";

				// Offener Betrag and Offene Forderung both reserve 5000 below them, which
				// separates the open amount from the charges that follow and the final claim from
				// the due date.
				TableLineFooter ob = new TableLineFooter(table.Lines.Footer);
				ob.Name = "Offener Betrag";
				ob.ReservedSpace.Left = "100000";
				ob.ReservedSpace.Bottom = "5000";
				TableFieldText ob_text = new TableFieldText(ob.Fields);
				ob_text.Contents = "\"Offener Betrag\"";
				ob_text.Width = "46000";
				ob_text.Filling.Style = "0";

				TableFieldText ob_betrag = new TableFieldText(ob.Fields);
				ob_betrag.Contents = "Waehrung + \" \" + Mahnung.OffenerBetrag";
				ob_betrag.Filling.Style = "0";
				ob_betrag.AlignmentHorizontal.Alignment = "2";

				TableLineFooter spesen = new TableLineFooter(table.Lines.Footer);
				spesen.Name = "Mahnspesen";
				spesen.ReservedSpace.Left = "100000";
				TableFieldText sp_text = new TableFieldText(spesen.Fields);
				sp_text.Contents = "\"Mahnspesen\"";
				sp_text.Width = "46000";
				sp_text.Filling.Style = "0";

				TableFieldText sp_betrag = new TableFieldText(spesen.Fields);
				sp_betrag.Contents = "Waehrung + \" \" + Mahnung.Mahnspesen";
				sp_betrag.Filling.Style = "0";
				sp_betrag.AlignmentHorizontal.Alignment = "2";

				TableLineFooter zinsen = new TableLineFooter(table.Lines.Footer);
				zinsen.Name = "Verzugszinsen";
				zinsen.ReservedSpace.Left = "100000";
				TableFieldText z_text = new TableFieldText(zinsen.Fields);
				z_text.Contents = "\"Verzugszinsen\"";
				z_text.Width = "46000";
				z_text.Filling.Style = "0";

				TableFieldText zi_betrag = new TableFieldText(zinsen.Fields);
				zi_betrag.Contents = "Waehrung + \" \" + Mahnung.Verzugszinsen";
				zi_betrag.Filling.Style = "0";
				zi_betrag.AlignmentHorizontal.Alignment = "2";




				TableLineFooter of = new TableLineFooter(table.Lines.Footer);
				of.Name = "Offene Forderung";
				of.ReservedSpace.Left = "100000";
				of.ReservedSpace.Bottom = "5000";
				TableFieldText of_text = new TableFieldText(of.Fields);
				of_text.Contents = "\"Offene Forderung\"";
				of_text.Width = "46000";
				of_text.Filling.Style = "0";

				TableFieldText of_betrag = new TableFieldText(of.Fields);
				of_betrag.Contents = "Waehrung + \" \" + Mahnung.OffeneForderung";
				of_betrag.Filling.Style = "0";
				of_betrag.AlignmentHorizontal.Alignment = "2";

				TableLineFooter fdatum = new TableLineFooter(table.Lines.Footer);
				fdatum.Name = "Fälligkeitsdatum";
				// Printed only when FaelligkeitsDatum is not empty; unlike the amount lines, it
				// spans the full 176000 with no reserved left space.
				fdatum.Condition = "FaelligkeitsDatum<>\"\"";
				TableFieldText fd_text = new TableFieldText(fdatum.Fields);
				fd_text.Contents = "\"Fällig am: \" + FaelligkeitsDatum";
				fd_text.Width = "176000";
				fd_text.Filling.Style = "0";

				TableLineFooter bedingungen = new TableLineFooter(table.Lines.Footer);
				bedingungen.Name = "Zahlungsbedingungen";
				TableFieldRtf b_rtf = new TableFieldRtf(bedingungen.Fields);
				// Another guillemet placeholder in an RTF field, laid out full width as the last
				// footer line.
				b_rtf.Contents = "«Zahlungsbedingungen»";
				b_rtf.Width = "176000";
				b_rtf.Filling.Style = "0";

				#endregion
			}
			return true;
		}
		/// <summary>
		/// Adds the reminder layer and its objects to the project at file, unless a layer named
		/// Mahnung already exists. The finally block saves and closes the project in every case,
		/// including when nothing was added or an exception is on its way out. Errors from saving
		/// or closing are swallowed so that Dispose still runs.
		/// </summary>
		public static void add_reminder_layer(string file)
		{
			ListLabel ll = null;
			ProjectList proj = null;
			try
			{
				ll = new ListLabel();
				proj = new ProjectList(ll);
				ll.LicensingInfo = "YOUR_LICENSING_INFO";
				proj.Open(file, LlDomFileMode.Open, LlDomAccessMode.ReadWrite, true);
				// An existing Mahnung layer marks the file as already upgraded, so a second call
				// leaves the objects alone.
				Layer reminder_layer = proj.Layers["Mahnung"];
				if (reminder_layer == null)
				{
					// Removing the old subject and table must come before the create calls. Both
					// of them return early when their object exists, so without this step the old
					// objects would be kept as they are and not rebuilt on the new layer.
					ObjectBase reminder_subject = proj.Objects["Mahnbetreff"];
					if (reminder_subject != null)
					{
						proj.Objects.Remove(reminder_subject);
					}

					ObjectBase reminder_table = proj.Objects["Mahnung"];
					if (reminder_table != null)
					{
						proj.Objects.Remove(reminder_table);
					}

					// The new layer is created hidden and applies only to reminder documents; its
					// LayerId is then read back to tag the objects made below.
					Layer reminder_layer_new = new Layer(proj.Layers);
					reminder_layer_new.Name = "Mahnung";
					reminder_layer_new.Visible = "0";
					reminder_layer_new.Condition = "DokumentTyp.Mahnung";
					reminder_layer_new.Color = "255,0,0";
					int layer_id = -1;
					// If the new layer id does not parse, layer_id is set back to -1. The created
					// objects then keep their default layer.
					if (!int.TryParse(reminder_layer_new.LayerId, out layer_id)) layer_id = -1;

					// Both helpers get the same id, so the recreated subject and table land on the
					// new layer. Having found no Mahnbetreff, the subject call also sets the
					// negated conditions on the existing objects.
					create_reminder_subject(proj, layer_id);
					create_reminder_table(proj, layer_id);

				}
			}
			catch
			{
				// A bare throw keeps the original stack trace; the finally block below still saves
				// before the exception leaves.
				throw;
			}
			finally
			{
				if (proj != null)
				{
					try
					{
						proj.Save();
						proj.Close();
					}
					catch
					{
					}
				}
				if (ll != null) ll.Dispose();
			}

		}

		/// <summary>
		/// Migrates a project file to the 2012 field names in three steps that must keep this
		/// order. ClearUsedIdentifiers edits the raw file before the DOM opens it, the DOM pass
		/// edits and saves the project, and the text pass at the end rewrites the file after Save
		/// and Close, since a later DOM save would write over those edits. Exceptions from any step
		/// propagate, and unlike in add_reminder_layer a failing save is rethrown.
		/// </summary>
		public static void MigrateTo2012(string file)
		{
			ListLabel ll = null;
			ProjectList proj = null;
			try
			{
				// Runs while no DOM object holds the file; its own errors are swallowed, so a file
				// without the section, or one that cannot be read, goes on to Open unchanged.
				ClearUsedIdentifiers(file);
				ll = new ListLabel();
				proj = new ProjectList(ll);
				ll.LicensingInfo = "YOUR_LICENSING_INFO";
				proj.Open(file, LlDomFileMode.Open, LlDomAccessMode.ReadWrite, true);
				// The mail subject and recipient are set to formula names: the Betreff variable
				// and the customer's Kunde.Email field.
				proj.ProjectParameters[LlProjectParameter.MailSubject].Contents = "Betreff";
				proj.ProjectParameters[LlProjectParameter.MailTo].Contents = "Kunde.Email";
				proj.ProjectParameters[LlProjectParameter.ProjectDescription].Contents = "Druckvorlage für WelleNex 2012";


				// A separate first pass over all objects sets the reminder condition on every
				// ObjectText named Dokument-Nummer; continue skips all other texts.
				for (int i = 0; i < proj.Objects.Count; i++)
				{
					object obj = proj.Objects[i];
					#region mutilanguage
					if (obj is ObjectText)
					{
						if (((ObjectText)obj).Name != "Dokument-Nummer") continue;
						((ObjectText)obj).Condition = "not DokumentTyp.Mahnung";
					}
					#endregion
				}

				// The main pass checks each object against three types in turn: texts, RTF objects
				// and report containers.
				for (int i = 0; i < proj.Objects.Count; i++)
				{
					object obj = proj.Objects[i];

					#region mutilanguage
					if (obj is ObjectText)
					{
						if (((ObjectText)obj).Name == "Fußzeile")
						{
							// Decrementing i after Remove makes the loop revisit slot i, which now
							// holds the next object, so that object is not skipped. The removed
							// footer text is not rewritten.
							proj.Objects.Remove((ObjectBase)obj);
							i--;
						}
						else
						{
							// Each paragraph's Contents and Condition are renamed, while quoted
							// literals in them are kept as written.
							foreach (Paragraph paragraph in ((ObjectText)obj).Paragraphs)
							{
								paragraph.Contents = SearchAndReplace(paragraph.Contents, Migration2012Values());
								paragraph.Condition = SearchAndReplace(paragraph.Condition, Migration2012Values());
							}
						}
					}

					#endregion
					#region mutilanguage
					// RTF objects are renamed only between guillemet markers in their source text,
					// the condition is renamed as a formula, and page breaks inside the object are
					// switched off.
					if (obj is ObjectRtf)
					{
						((ObjectRtf)obj).Source.Text = SearchAndReplaceRTF(((ObjectRtf)obj).Source.Text, Migration2012Values());

						((ObjectRtf)obj).Condition = SearchAndReplace(((ObjectRtf)obj).Condition, Migration2012Values());
						((ObjectRtf)obj).AllowPageBreak = "False";
					}
					#endregion
					#region subitems (ausser Artikelliste mutilanguage)
					if (obj is ObjectReportContainer)
					{
						// Containers other than Artikelliste only get their names rewritten; the
						// Artikelliste branch below also rebuilds cells.
						if (((ObjectReportContainer)obj).Name != "Artikelliste")
						{
							if (((ObjectReportContainer)obj).SubItems.Count > 0)
							{
								// Only the first sub-item is handled, and it is cast straight to
								// SubItemTable. A first sub-item of another type makes the cast
								// throw, which ends the migration through the catch below, while
								// the finally block still saves.
								SubItemTable table = (SubItemTable)((ObjectReportContainer)obj).SubItems[0];
								if (table != null)
								{
									// For data lines, the line condition and the Contents and
									// Condition of each RTF and text field are renamed; fields of
									// other types are left alone.
									foreach (TableLineBase line in table.Lines.Data)
									{
										line.Condition = SearchAndReplace(line.Condition, Migration2012Values());
										foreach (TableFieldBase field in line.Fields)
										{
											if (field is TableFieldRtf)
											{
												((TableFieldRtf)field).Contents = SearchAndReplaceRTF(((TableFieldRtf)field).Contents, Migration2012Values());
												((TableFieldRtf)field).Condition = SearchAndReplace(((TableFieldRtf)field).Condition, Migration2012Values());
											}
											if (field is TableFieldText)
											{
												((TableFieldText)field).Contents = SearchAndReplace(((TableFieldText)field).Contents, Migration2012Values());
												((TableFieldText)field).Condition = SearchAndReplace(((TableFieldText)field).Condition, Migration2012Values());
											}
										}
									}
									// Footer and group lines are renamed like the header lines; group
									// lines also carry field names in GroupBy and GroupSums.
									foreach (TableLineBase line in table.Lines.Header.Concat(table.Lines.Footer).Concat(table.Lines.GroupHeader).Concat(table.Lines.GroupFooter))
									{
										line.Condition = SearchAndReplace(line.Condition, Migration2012Values());
										ObjectReflection(line, "GroupBy", Migration2012Values());
										ObjectReflection(line, "GroupSums", Migration2012Values());
										foreach (TableFieldBase field in line.Fields)
										{
											if (field is TableFieldRtf)
											{
												((TableFieldRtf)field).Contents = SearchAndReplaceRTF(((TableFieldRtf)field).Contents, Migration2012Values());
												((TableFieldRtf)field).Condition = SearchAndReplace(((TableFieldRtf)field).Condition, Migration2012Values());
											}
											if (field is TableFieldText)
											{
												((TableFieldText)field).Contents = SearchAndReplace(((TableFieldText)field).Contents, Migration2012Values());
												((TableFieldText)field).Condition = SearchAndReplace(((TableFieldText)field).Condition, Migration2012Values());
											}
										}
									}
								}
							}
						}
						// The Artikelliste container is hidden on reminders, and old text cells
						// holding Description, PayConditions or ShortText are replaced by RTF
						// fields with the new placeholders.
						if (((ObjectReportContainer)obj).Name == "Artikelliste")
						{
							((ObjectReportContainer)obj).Condition = "not DokumentTyp.Mahnung";
							if (((ObjectReportContainer)obj).SubItems.Count > 0)
							{
								SubItemTable table = (SubItemTable)((ObjectReportContainer)obj).SubItems[0];
								if (table != null)
								{
									#region Zellen anpassen
									foreach (TableLineBase line in table.Lines.Data)
									{
										line.Condition = SearchAndReplace(line.Condition, Migration2012Values());
										for (int r = 0; r < line.Fields.Count; r++)
										{
											if (line.Fields[r] is TableFieldText)
											{
												// This test looks for the old name, so it has to run
												// before the reflection pass below, which would turn
												// Description into Artikelbeschreibung. The new RTF
												// field copies condition, width and fill style from
												// the removed cell and hides all four frame lines.
												if (((TableFieldText)line.Fields[r]).Contents.Contains("Description"))
												{
													string cond = line.Fields[r].Condition;
													string wid = line.Fields[r].Width;
													string filling = line.Fields[r].Filling.Style;
													// RemoveAt followed by the constructor that takes
													// index r puts the RTF field where the text cell
													// was, so the column order stays the same.
													line.Fields.RemoveAt(r);
													TableFieldRtf Artikelbeschreibung = new TableFieldRtf(line.Fields, r);
													Artikelbeschreibung.Name = "Artikelbeschreibung";
													Artikelbeschreibung.Contents = "«Artikelbeschreibung»";
													Artikelbeschreibung.Condition = cond;
													Artikelbeschreibung.Width = wid;
													Artikelbeschreibung.Filling.Style = filling;
													Artikelbeschreibung.Frame.Default = "false";
													Artikelbeschreibung.Frame.Top.Line.Visible = "0";
													Artikelbeschreibung.Frame.Right.Line.Visible = "0";
													Artikelbeschreibung.Frame.Bottom.Line.Visible = "0";
													Artikelbeschreibung.Frame.Left.Line.Visible = "0";
													// continue skips the RTF branch below for the field
													// just created, so it keeps the copied condition
													// instead of True.
													continue;
												}
											}
											// Existing RTF cells are reset to the
											// Artikelbeschreibung placeholder with Condition True,
											// whatever they held before.
											if (line.Fields[r] is TableFieldRtf)
											{
												((TableFieldRtf)line.Fields[r]).Name = "Artikelbeschreibung";
												((TableFieldRtf)line.Fields[r]).Contents = "«Artikelbeschreibung»";
												((TableFieldRtf)line.Fields[r]).Condition = "True";
											}

										}
										// After the conversions above, every field of any class
										// has its Contents, Condition and Name renamed through
										// reflection.
										foreach (object field in line.Fields)
										{
											ObjectReflection(field, "Contents", Migration2012Values());
											ObjectReflection(field, "Condition", Migration2012Values());
											ObjectReflection(field, "Name", Migration2012Values());
										}
									}
									foreach (TableLineBase line in table.Lines.Footer)
									{
										line.Condition = SearchAndReplace(line.Condition, Migration2012Values());
										for (int r = 0; r < line.Fields.Count; r++)
										{

											if (line.Fields[r] is TableFieldText)
											{

												// Applies the same conversion to the payment terms
												// in footer lines; no continue is needed because
												// this loop has no RTF branch.
												if (((TableFieldText)line.Fields[r]).Contents.Contains("PayConditions"))
												{
													string cond = line.Fields[r].Condition;
													string wid = line.Fields[r].Width;
													string filling = line.Fields[r].Filling.Style;
													line.Fields.RemoveAt(r);
													TableFieldRtf Zahlungsbedingungen = new TableFieldRtf(line.Fields, r);
													Zahlungsbedingungen.Name = "Zahlungsbedingungen";
													Zahlungsbedingungen.Contents = "«Zahlungsbedingungen»";
													Zahlungsbedingungen.Condition = cond;
													Zahlungsbedingungen.Width = wid;
													Zahlungsbedingungen.Filling.Style = filling;
													Zahlungsbedingungen.Frame.Default = "false";
													Zahlungsbedingungen.Frame.Top.Line.Visible = "0";
													Zahlungsbedingungen.Frame.Right.Line.Visible = "0";
													Zahlungsbedingungen.Frame.Bottom.Line.Visible = "0";
													Zahlungsbedingungen.Frame.Left.Line.Visible = "0";
												}
											}
										}
										// A second pass over the fields, still before the rename,
										// finds the due-date field by its old name. The condition
										// it sets replaces the already renamed line condition and
										// is not rewritten again, so the line prints only on the
										// last page and only when FaelligkeitsDatum is not empty.
										for (int r = 0; r < line.Fields.Count; r++)
										{

											if (line.Fields[r] is TableFieldText)
											{

												if (((TableFieldText)line.Fields[r]).Contents.Contains("valExpiryDate"))
												{
													line.Condition = "LastPage() AND FaelligkeitsDatum<>\"\"";
												}
											}
										}

										foreach (object field in line.Fields)
										{
											ObjectReflection(field, "Contents", Migration2012Values());
											ObjectReflection(field, "Condition", Migration2012Values());
											ObjectReflection(field, "Name", Migration2012Values());
										}
									}
									foreach (TableLineHeader line in table.Lines.Header)
									{

										line.Condition = SearchAndReplace(line.Condition, Migration2012Values());
										for (int r = 0; r < line.Fields.Count; r++)
										{
											if (line.Fields[r] is TableFieldText)
											{
												// Header text cells holding ShortText become the
												// Vortext RTF field, in the same way as the article
												// description above.
												if (((TableFieldText)line.Fields[r]).Contents.Contains("ShortText"))
												{
													string cond = line.Fields[r].Condition;
													string wid = line.Fields[r].Width;
													string filling = line.Fields[r].Filling.Style;
													line.Fields.RemoveAt(r);
													TableFieldRtf Vortext = new TableFieldRtf(line.Fields, r);
													Vortext.Name = "Vortext";
													Vortext.Contents = "«Vortext»";
													Vortext.Condition = cond;
													Vortext.Width = wid;
													Vortext.Filling.Style = filling;
													Vortext.Frame.Default = "false";
													Vortext.Frame.Top.Line.Visible = "0";
													Vortext.Frame.Right.Line.Visible = "0";
													Vortext.Frame.Bottom.Line.Visible = "0";
													Vortext.Frame.Left.Line.Visible = "0";
												}
											}

										}
										foreach (object field in line.Fields)
										{
											ObjectReflection(field, "Contents", Migration2012Values());
											ObjectReflection(field, "Condition", Migration2012Values());
											ObjectReflection(field, "Name", Migration2012Values());
										}
									}
									// Group header and footer lines have GroupBy and GroupSums
									// renamed directly here, as the foreach gives them their own
									// type; their fields go through reflection as above.
									foreach (TableLineGroupHeader line in table.Lines.GroupHeader)
									{
										line.Condition = SearchAndReplace(line.Condition, Migration2012Values());
										line.GroupBy = SearchAndReplace(line.GroupBy, Migration2012Values());
										line.GroupSums = SearchAndReplace(line.GroupSums, Migration2012Values());
										foreach (object field in line.Fields)
										{
											ObjectReflection(field, "Contents", Migration2012Values());
											ObjectReflection(field, "Condition", Migration2012Values());
											ObjectReflection(field, "Name", Migration2012Values());
										}
									}
									foreach (TableLineGroupFooter line in table.Lines.GroupFooter)
									{
										line.Condition = SearchAndReplace(line.Condition, Migration2012Values());
										line.GroupBy = SearchAndReplace(line.GroupBy, Migration2012Values());
										line.GroupSums = SearchAndReplace(line.GroupSums, Migration2012Values());
										foreach (object field in line.Fields)
										{
											ObjectReflection(field, "Contents", Migration2012Values());
											ObjectReflection(field, "Condition", Migration2012Values());
											ObjectReflection(field, "Name", Migration2012Values());
										}
									}

									#endregion

								}
							}
						}
					}
					#endregion
				}
				#region Summenvariablen anpassen
				// Sum variable names are collected first so that a missing @Kapitelsumme can be
				// added afterwards. For a project that has only @Übertrag, that variable's
				// Contents becomes Summe and a new @Kapitelsumme with Contents Summe is added; an
				// existing @Kapitelsumme is not duplicated.
				List<string> variableen = new List<string>();
				foreach (SumVariable variable in proj.SumVariables)
				{
					variableen.Add(variable.Name);
					if (variable.Name == "@Übertrag" || variable.Name == "@Kapitelsumme") {
						variable.Contents = "Summe";
					}
				}
				if (!variableen.Exists(x => x == "@Kapitelsumme"))
				{
					SumVariable variable = new SumVariable(proj.SumVariables);
					variable.Name = "@Kapitelsumme";
					variable.Contents = "Summe";
				}
				#endregion
			}
			catch (Exception x)
			{
				// The finally block still saves the changes made before the failure, but the text
				// pass after it is not reached.
				throw x;
			}
			finally
			{
				if (proj != null)
				{
					try
					{
						proj.Save();
						proj.Close();
					}
					catch (Exception x)
					{
						throw x;
					}
				}
				if (ll != null) ll.Dispose();
			}


			// Works on the raw file as text, so unlike SearchAndReplace it also changes text
			// inside quoted literals. Reading and writing with the same ISO-8859-1 encoding keeps
			// non-ASCII characters such as ä and ü unchanged through the round trip.
			try
			{
				#region	Nummernformatierung in der Datei selbst 
				string lst = File.ReadAllText(file, System.Text.Encoding.GetEncoding("iso-8859-1"));
				// Several of these lines repeat renames from Migration2012Values and catch
				// occurrences in parts of the file the DOM pass does not visit; Text=Description,
				// Text=PayConditions and Text=Product are emptied instead.
				lst = lst.Replace("Text=Description", "Text=");
				lst = lst.Replace("Text=PayConditions", "Text=");
				lst = lst.Replace("ShowLogo", "ZeigeLogo");
				lst = lst.Replace("ClientNr", "Kunde.Nummer");
				lst = lst.Replace("IsDeliveryReceipt", "DokumentTyp.Lieferschein");
				lst = lst.Replace("DeliveryAddress", "Kunde.Lieferadresse");
				lst = lst.Replace("UIDNr", "Kunde.UID");
				// Both spellings become the same wrapped form with a space, and the result holds
				// no ,Summe, so the second replace does not hit the first one's output. For
				// example, Cond(x, Summe) becomes Cond(x, Fstr$(Summe,"-##,###,##&.##")).
				lst = lst.Replace(", Summe", ", Fstr$(Summe,\"-##,###,##&.##\")");
				lst = lst.Replace(",Summe", ", Fstr$(Summe,\"-##,###,##&.##\")");
				lst = lst.Replace("Text=Product", "Text=");
				// Category<>"" becomes the constant False. The DOM pass has already turned
				// Category into Kapitelname wherever it reached, so this only hits text left
				// outside that pass.
				lst = lst.Replace("Category<>\"\"", "False");
				File.WriteAllText(file, lst, System.Text.Encoding.GetEncoding("iso-8859-1"));
				#endregion
			}
			catch (Exception x)
			{
				throw x;
			}
		}
		/// <summary>
		/// Empties the [UsedIdentifiers] section of the file, keeping its header and everything
		/// from the next [ on. For X[UsedIdentifiers]ab[Y], start is 1, the search for [ begins at
		/// 18 and finds 20, start moves to 18 and the two characters ab are removed, giving
		/// X[UsedIdentifiers][Y]. The file is written only when the header is found, and any error
		/// is swallowed.
		/// </summary>
		static void ClearUsedIdentifiers(string file)
		{
			try
			{
				string used_identifiers = "[UsedIdentifiers]";
				string lst = File.ReadAllText(file, System.Text.Encoding.GetEncoding("iso-8859-1"));
				int start = lst.IndexOf(used_identifiers);
				if (start == -1) return;
				int end = lst.IndexOf("[", start + used_identifiers.Length);
				// With no later section, end is the last index, so the section's contents are
				// removed except for the final character of the file.
				if (end == -1)
				{
					end = lst.Length - 1;
				}
				start = start + used_identifiers.Length;
				lst = lst.Remove(start, end - start);
				File.WriteAllText(file, lst, System.Text.Encoding.GetEncoding("iso-8859-1"));
			}
			catch
			{
			}
		}
		/// <summary>
		/// Replaces a string property found by name on any field or line type, so Contents, Condition,
		/// Name and GroupBy are reached without a cast per class. A missing property, or a value that
		/// is not a string, is ignored.
		/// </summary>
		static void ObjectReflection(object obj, string propertyName, List<KeyValuePair<string, string>> values)
		{
			// A null value also ends in the catch, because SearchAndReplace reads its Length, so
			// the property keeps null. A property without a setter fails the same way and keeps
			// its value.
			try
			{
				System.Reflection.PropertyInfo property = obj.GetType().GetProperty(propertyName);
				if (property != null)
				{
					System.String value = (System.String)property.GetValue(obj, null);
					value = SearchAndReplace(value, values);
					property.SetValue(obj, value, null);
				}
			}
			catch { }
		}
		#region SearchAndReplace
		/// <summary>
		/// Rewrites only the text outside double-quoted string literals; quoted text is copied
		/// unchanged. For example, Category + "Category" becomes Kapitelname + "Category". Each
		/// quote toggles the state, so an unbalanced quote leaves the rest of the string untouched.
		/// Only a key that itself holds quotes is matched across them.
		/// </summary>
		static string SearchAndReplace(this string value, List<KeyValuePair<string, string>> values)
		{
			// start_aus is true while inside a literal, and value must not be null. The opening
			// quote flips the state before it is appended, so it lands in new_text with the
			// literal; the closing quote flips it back and becomes the first character of the next
			// outside segment in old_text.
			bool start_aus = false;
			string new_text = "";
			string old_text = "";
			for (int z = 0; z < value.Length; z++)
			{
				if (value[z].Equals('"'))
				{
					start_aus = !start_aus;
					if (start_aus)
					{
						// When a literal opens, the outside text collected so far is renamed and
						// moved to new_text, so unquoted keys are matched only within one outside
						// segment.
						old_text = SearchAndReplaceText(old_text, values);
						new_text = new_text + old_text;
						old_text = "";
					}
				}
				if (start_aus)
				{
					new_text = new_text + value[z];
				}
				else
				{
					old_text = old_text + value[z];
				}
			}
			old_text = SearchAndReplaceText(old_text, values);
			new_text = new_text + old_text;
			// A key that holds quotes spans several segments, so it is applied to the whole
			// result, after the names inside it have been renamed.
			foreach (KeyValuePair<string, string> replacement in values)
			{
				// Cond(Val(Price)=0,"",TotPrice)) first becomes Cond(Val(Einzelpreis)=0,"",Summe))
				// through the segment renames. That result then equals the last key of
				// Migration2012Values and turns into
				// Cond(Einzelpreis="0","",Fstr$(Summe,"-##,###,##&.##"))).
				if (replacement.Key.Contains("\"")) new_text = new_text.Replace(replacement.Key, replacement.Value);
			}
			return new_text;





		}
		/// <summary>
		/// Renames field names only between the RTF escapes \'ab and \'bb, which is how RTF writes
		/// the « and » around a placeholder such as «Vortext», so control words and plain text stay
		/// as they are. For {\rtf1 \'abShortText\'bb}, the markers sit at 7 and 20, the nine
		/// characters ShortText become Vortext, and the next search from 11 finds no marker and
		/// returns.
		/// </summary>
		static string SearchAndReplaceRTF(this string value, List<KeyValuePair<string, string>> values)
		{

			string start = @"\'ab";
			string end = @"\'bb";
			string returning = value;
			try
			{
				int startIndex = 0;
				int endIndex = 0;
				do
				{
					// The first pass searches from 0. Later passes resume after the previous
					// opening marker, and the closing search starts after the current opening
					// marker, so positions found before a replacement changed the length are not
					// reused.
					startIndex = returning.IndexOf(start, startIndex > 0 ? startIndex + start.Length : 0);
					if (startIndex < 0) return returning;
					endIndex = returning.IndexOf(end, endIndex > 0 ? startIndex + start.Length : 0);
					if (endIndex < 0) return returning;
					int length = endIndex - (startIndex + start.Length);
					string subString = returning.Substring(startIndex + start.Length, length);
					returning = returning.Remove(startIndex + start.Length, length);
					subString = SearchAndReplace(subString, values);
					returning = returning.Insert(startIndex + start.Length, subString);
				} while (startIndex > -1);
				return returning;
			}
			catch
			{
				// On any exception, the text is returned as rewritten up to that point.
				return returning;
			}
		}
		/// <summary>
		/// Applies each pair in list order to the growing result, so a later key also sees what
		/// earlier pairs produced. For lblDiscount, the Discount entry first gives lblRabatt, which
		/// the later lblRabatt entry turns into RabattKopfzeile.
		/// </summary>
		static string SearchAndReplaceText(this string value, List<KeyValuePair<string, string>> values)
		{
			string result = value;
			foreach (KeyValuePair<string, string> replacement in values) {
				result = result.Replace(replacement.Key, replacement.Value);
			}
			return result;
		}
		/// <summary>
		/// Builds a new list on every call, and its order matters: a key that contains another key
		/// must come first, as SubCategory comes before Category, which would otherwise give
		/// SubKapitelname. Keys match as plain substrings. Values may hold formula code with
		/// quotes, for example PostCode_City becomes Kunde.Plz + " " + Kunde.Ort.
		/// </summary>
		static List<KeyValuePair<string, string>> Migration2012Values()
		{
			return new List<KeyValuePair<string, string>>() { 
				new KeyValuePair<string, string>("SubCategory", "Unterkapitel"), 
				new KeyValuePair<string, string>("Category", "Kapitelname"), 
				new KeyValuePair<string, string>("Discount", "Rabatt"), 
				new KeyValuePair<string, string>("PosNr", "Positionsnummer"), 
				new KeyValuePair<string, string>("ProdBarCodeNr", "Barcode"), 
				new KeyValuePair<string, string>("ProdCodeNr", "Artikelnummer"), 
				new KeyValuePair<string, string>("ProdComment", "Kommentar"), 
				new KeyValuePair<string, string>("ProdPicturePath", "Artikelbild"), 
				new KeyValuePair<string, string>("Quantity", "Menge"), 
				new KeyValuePair<string, string>("Unit", "Einheit"), 
				new KeyValuePair<string, string>("VatID", "MwSt"), 
				new KeyValuePair<string, string>("Product.Field1", "Zusatzfeld1"), 
				new KeyValuePair<string, string>("Product.Field2", "Zusatzfeld2"), 
				new KeyValuePair<string, string>("Product.Field3", "Zusatzfeld3"), 
				new KeyValuePair<string, string>("Product.Field4", "Zusatzfeld4"), 
				new KeyValuePair<string, string>("Product.Field5", "Zusatzfeld5"), 
				new KeyValuePair<string, string>("Product.DistributorProductNr", "ArtikelnummerLieferant"), 
				new KeyValuePair<string, string>("Product", "Artikelname"), 
				new KeyValuePair<string, string>("TaxSumme1", "MwSt.NettoSumme1"), 
				new KeyValuePair<string, string>("TaxSumme2", "MwSt.NettoSumme2"), 
				new KeyValuePair<string, string>("TaxSumme3", "MwSt.NettoSumme3"), 
				new KeyValuePair<string, string>("valTax1", "MwSt.Wert1"), 
				new KeyValuePair<string, string>("valTax2", "MwSt.Wert2"), 
				new KeyValuePair<string, string>("valTax3", "MwSt.Wert3"), 
				new KeyValuePair<string, string>("txtTax1", "MwSt.Text1"), 
				new KeyValuePair<string, string>("txtTax2", "MwSt.Text2"), 
				new KeyValuePair<string, string>("txtTax3", "MwSt.Text3"), 
				new KeyValuePair<string, string>("valTaxSum", "MwSt.Summe"), 
				new KeyValuePair<string, string>("txtTaxSum", "MwSt.Text"), 
				new KeyValuePair<string, string>("txtSum", "NettoText"), 
				new KeyValuePair<string, string>("valSum", "NettoSumme"), 
				new KeyValuePair<string, string>("txtTotalPrice", "BruttoText"), 
				new KeyValuePair<string, string>("valTotalPrice", "BruttoSumme"), 
				new KeyValuePair<string, string>("txtExpiryDate", "\"Fällig am: \""), 
				new KeyValuePair<string, string>("valExpiryDate", "FaelligkeitsDatum"), 
				new KeyValuePair<string, string>("ClientNr", "Kunde.Nummer"), 
				new KeyValuePair<string, string>("Company", "Kunde.Firma"), 
				new KeyValuePair<string, string>("Country", "Kunde.Land"),
				new KeyValuePair<string, string>("DeliveryAddress", "Kunde.Lieferadresse"),  
				new KeyValuePair<string, string>("Address", "Kunde.Adresse"), 
				new KeyValuePair<string, string>("EmailTo", "Kunde.Email"), 
				new KeyValuePair<string, string>("Fax", "Kunde.Fax"), 
				new KeyValuePair<string, string>("HomePhone", "Kunde.TelefonPrivat"), 
				new KeyValuePair<string, string>("MobilePhone", "Kunde.Mobil"), 
				new KeyValuePair<string, string>("Phone", "Kunde.Telefon"), 
				new KeyValuePair<string, string>("PostCode_City", "Kunde.Plz + \" \" + Kunde.Ort"), 
				new KeyValuePair<string, string>("ReceiverTitel", "Kunde.Titel"), 
				new KeyValuePair<string, string>("Receiver", "Kunde.Kontaktperson"), 
				new KeyValuePair<string, string>("Salutation", "Kunde.Anrede + \" \" + Kunde.Titel"), 
				new KeyValuePair<string, string>("StNr", "Kunde.Steuernummer"), 
				new KeyValuePair<string, string>("UIDNr", "Kunde.UID"), 
				new KeyValuePair<string, string>("Administrator", "Bearbeiter"), 
				new KeyValuePair<string, string>("CurSymbol", "Waehrung"), 
				new KeyValuePair<string, string>("Bank", "Schlusstext"), 
				new KeyValuePair<string, string>("DocDate", "Datum"), 
				new KeyValuePair<string, string>("GroupName", "Kapitel.Name"), 
				new KeyValuePair<string, string>("GroupNr", "Kapitel.Nummer"), 
				new KeyValuePair<string, string>("GroupSum", "Kapitel.Summe"), 
				new KeyValuePair<string, string>("lblDiscount", "RabattKopfzeile"), 
				new KeyValuePair<string, string>("lblTaxID", "MwSt.Kopfzeile"), 
				new KeyValuePair<string, string>("MicroEnterprice", "IstKleinstunternehmer"), 
				new KeyValuePair<string, string>("PayConditions", "Zahlungsbedingungen"), 
				new KeyValuePair<string, string>("Period", "Leistungszeitraum"), 
				new KeyValuePair<string, string>("PrinterCopy", "DruckKopie"), 
				new KeyValuePair<string, string>("ShortText", "Vortext"), 
				new KeyValuePair<string, string>("ShowLogo", "ZeigeLogo"), 
				new KeyValuePair<string, string>("IsDeliveryReceipt", "DokumentTyp.Lieferschein"), 
				new KeyValuePair<string, string>("DeliveryReceipt", "\"\""), 
				new KeyValuePair<string, string>("txtVersandkosten", "VersandkostenText"), 
				new KeyValuePair<string, string>("valVersandkosten", "VersandkostenWert"), 
				new KeyValuePair<string, string>("txtRabatt", "RabattText"), 
				new KeyValuePair<string, string>("valRabatt", "RabattWert"), 
				new KeyValuePair<string, string>("txtAbschlag", "AbschlagText"), 
				new KeyValuePair<string, string>("valAbschlag", "AbschlagWert"), 
				new KeyValuePair<string, string>("AnzahlungOffen", "AnzahlungOffen"), 
				new KeyValuePair<string, string>("AnzahlungTxt", "AnzahlungText"), 
				new KeyValuePair<string, string>("AnzahlungVal", "AnzahlungWert"), 
				new KeyValuePair<string, string>("PreSubject", "Mahnung.Betreff"), 
				new KeyValuePair<string, string>("InvoiceDate", "Mahnung.Rechnungsdatum"), 
				new KeyValuePair<string, string>("ChargeAmount", "Mahnung.EingangsBetrag"), 
				new KeyValuePair<string, string>("ChargeDate", "Mahnung.EingangsDatum"), 
				new KeyValuePair<string, string>("Amount", "Mahnung.OffenerBetrag"), 
				new KeyValuePair<string, string>("Charge", "Mahnung.Mahnspesen"), 
				new KeyValuePair<string, string>("ExtraTextCaption", "ExtraTextTitel"), 
				new KeyValuePair<string, string>("ExtraTextValue", "ExtraText"), 
				new KeyValuePair<string, string>("Outstanding", "Mahnung.Rechnungsbetrag"), 
				new KeyValuePair<string, string>("ShowExpiryDate", "ZeigeFaelligkeitsDatum"), 
				new KeyValuePair<string, string>("ShowLogo", "ZeigeLogo"), 
				new KeyValuePair<string, string>("Subject", "Betreff"), 
				new KeyValuePair<string, string>("Tax", "Mahnung.Verzugszinsen"), 
				new KeyValuePair<string, string>("ToPay", "Mahnung.OffeneForderung"), 
				new KeyValuePair<string, string>("TotalPayed", "Mahnung.SummeEingaenge"), 
				new KeyValuePair<string, string>("txtExpiryDate", "Fällig am: "), 
				new KeyValuePair<string, string>("UIDNr", "Kunde.UID"), 
				new KeyValuePair<string, string>("valExpiryDate", "FaelligkeitsDatum"), 
				new KeyValuePair<string, string>("TotPrice", "Summe"), 
				new KeyValuePair<string, string>("CurSymbol", "Waehrung"), 
				new KeyValuePair<string, string>("Price", "Einzelpreis"), 
				new KeyValuePair<string, string>("Description", "Artikelbeschreibung"), 
				new KeyValuePair<string, string>("Subject", "Betreff"), 
				new KeyValuePair<string, string>("lblRabatt", "RabattKopfzeile"), 
				new KeyValuePair<string, string>("Cond(Val(Einzelpreis)=0,\"\",Summe))", "Cond(Einzelpreis=\"0\",\"\",Fstr$(Summe,\"-##,###,##&.##\")))") 
		};
		}
		/// <summary>
		/// Wraps every key and value in the given delimiters, so with « and » the ShortText pair
		/// maps «ShortText» to «Vortext»; the order of the base list is kept.
		/// </summary>
		static List<KeyValuePair<string, string>> Migration2012Values(string startChar, string endChar)
		{
			List<KeyValuePair<string, string>> old = new List<KeyValuePair<string, string>>();
			foreach (KeyValuePair<string, string> replacement in Migration2012Values()){
				old.Add(
					new KeyValuePair<string, string>(
						string.Format("{0}{1}{2}",startChar, replacement.Key, endChar), 
						string.Format("{0}{1}{2}",startChar, replacement.Value, endChar)
					)
				);
			}   
			return old;
		}
		#endregion SearchAndReplace
	}
}
