/*
 * Declares customer lookups: one Customer by string ID, a sorted and filtered DataTable, or a
 * table from raw SQL.
 */
using System.Data;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// Interface for Customer data.
    /// </summary>
    public interface ICustomerRepository
    {
        BrinoLix.Access.Customer GetById(string id);

        DataTable AllData(string SortField, string Filter);

        DataTable ExecuteQuery(string SQLQuery);
    }
}
