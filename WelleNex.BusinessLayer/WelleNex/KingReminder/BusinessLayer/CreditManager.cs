/*
 * Forwards every request unchanged to the ICreditData supplied at construction, so all reads and
 * writes of credits, reminders, reminder logs, payments and app info go through that one object.
 * Nothing here validates, caches or transforms data, so results, return codes and exceptions come
 * straight from the data layer.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace WelleNex.KingReminder.BusinessLayer
{
    public class CreditManager
    {
        /// <summary>
        /// Set only by the constructor; every method calls through it, so a null passed there fails
        /// with NullReferenceException on the first call rather than at construction.
        /// </summary>
        ICreditData CreditData;

        public CreditManager(ICreditData creditData)
        {
            CreditData = creditData;
        }

        public Credit GetCreditByID(int InvoiceID)
        {
            return CreditData.GetCreditByID(InvoiceID);
        }

        public bool UpdateCredit(Credit credit)
        {
            return CreditData.UpdateCredit(credit);
        }

        /// <summary>
        /// The filter string reaches the data layer as-is.
        /// </summary>
        public DataTable GetAllCredits(string Filter)
        {
            return CreditData.GetAllCredits(Filter);
        }

        public List<Reminder> GetAllReminders()
        {
            return CreditData.GetAllReminders();
        }

        /// <summary>
        /// The returned int is whatever the data layer reports; its meaning is defined there.
        /// </summary>
        public int UpdateAllReminders(List<Reminder> reminders)
        {
            return CreditData.UpdateAllReminders(reminders);
        }

        public DataTable GetReminderLogData()
        {
            return CreditData.GetReminderLogData();
        }

        public Hashtable GetAppInfo(int InvoiceID)
        {
            return CreditData.GetAppInfo(InvoiceID);
        }

        public DataTable GetPayments(int InvoiceID)
        {
            return CreditData.GetPayments(InvoiceID);
        }

        public int SaveReminderLog(ReminderLog reminderLog)
        {
            return CreditData.SaveReminderLog(reminderLog);
        }

        public int UpdateReminderLog(ReminderLog reminderLog)
        {
            return CreditData.UpdateReminderLog(reminderLog);
        }

        public ReminderLog GetReminderLogByID(int ID)
        {
            return CreditData.GetReminderLogByID(ID);
        }

        public List<ReminderLog> GetAllReminderLog()
        {
            return CreditData.GetAllReminderLog();
        }

        public bool CheckWorkTable()
        {
            return CreditData.CheckWorkTable();
        }

        /// <summary>
        /// The SQL text is passed through unchanged and the result comes back as an untyped object,
        /// so callers must cast it.
        /// </summary>
        public object GetSingleResult(string SQLString)
        {
            return CreditData.GetSingleResult(SQLString);
        }
    }
}
