/*
 * Wraps an injected customer repository so callers can fetch sorted and filtered customer tables,
 * single customers or raw query results. It also formats one customer's fields into a four-line
 * text block, and every method delegates its data access to that repository.
 */
using System.Data;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public class CustomerManager
    {
        /// <summary>
        /// Set once in the constructor and used by every method; nothing here checks it for null.
        /// </summary>
        private ICustomerRepository CustomerRepository;

        #region Constructor
        public CustomerManager(ICustomerRepository _customerRepository)
        {
            #region "CustomerRepository Constructor"
            CustomerRepository = _customerRepository;
            #endregion
        }
        #endregion

        #region Methods

        public DataTable GetAllCustomers(string SortField, string Filter)
        {
            DataTable customers = CustomerRepository.AllData(SortField, Filter);
            return customers;
        }

        /// <summary>
        /// Hands the query text to the repository unchanged.
        /// </summary>
        public DataTable ExecuteQuery(string SQLQuery)
        {
            return CustomerRepository.ExecuteQuery(SQLQuery);
        }


        public BrinoLix.Access.Customer GetCustomerByID(string CustomerID)
        {
            BrinoLix.Access.Customer customer = CustomerRepository.GetById(CustomerID);
            return customer;
        }

        /// <summary>
        /// Reads the customer once and joins company, street, postal code with town, and country
        /// using newline separators, giving four lines; a null result from GetById makes the field
        /// reads throw.
        /// </summary>
        public string GetCustomerDataBlock(string CustomerID)
        {
            BrinoLix.Access.Customer customer = CustomerRepository.GetById(CustomerID);
            string DataBlock = customer.Firma + "\n" +
                               customer.Straße + "\n" +
                               customer.PLZ + " " + customer.Ort + "\n" +
                               customer.Land;
            return DataBlock;
        }

        #endregion
    }
}
