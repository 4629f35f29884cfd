/*
 * Declares the credit and reminder data contract: reading and updating Credit records keyed by
 * invoice ID, building them from DataRows, bulk-updating the Reminder list, and saving, updating,
 * reading and deleting ReminderLog entries.
 */
using System.Collections.Generic;
using System.Data;
using System.Collections;

namespace WelleNex.KingReminder.BusinessLayer
{
    /// <summary>
    /// Interface for Credit data.
    /// </summary>
    public interface ICreditData
    {
        Credit GetCreditByID(int InvoiceID);

        Credit GetCreditFromRow(DataRow row);

        bool UpdateCredit(Credit credit);

        DataTable GetAllCredits(string Filter);

        List<Reminder> GetAllReminders();

        int UpdateAllReminders(List<Reminder> reminders);

        /// <summary>
        /// The result is an untyped Hashtable, so callers must know its keys and cast its values.
        /// </summary>
        Hashtable GetAppInfo(int InvoiceID);

        DataTable GetPayments(int InvoiceID);

        int SaveReminderLog(ReminderLog reminderLog);

        int UpdateReminderLog(ReminderLog reminderLog);

        ReminderLog GetReminderLogByID(int ID);

        ReminderLog GetRemLogFromRow(DataRow row, int ID);

        List<ReminderLog> GetAllReminderLog();

        DataTable GetReminderLogData();

        bool CheckWorkTable();

        /// <summary>
        /// Takes a complete SQL string and returns an untyped object the caller must cast.
        /// </summary>
        object GetSingleResult(string SQLString);

        int DeleteReminderLog(ReminderLog log);
    }
}
