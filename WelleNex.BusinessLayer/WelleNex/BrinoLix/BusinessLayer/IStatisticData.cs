using System.Data;
using System.ServiceModel;

namespace WelleNex.BrinoLix.BusinessLayer
{
	/// <summary>
	/// Interface for Statistic data.
	/// </summary>
	public interface IStatisticData
	{
		/// <summary>
		/// CloseConnection chooses whether the connection is closed after the query or left open
		/// for further calls.
		/// </summary>
		DataTable GetDataTable(string SqlQuery, bool CloseConnection);

		/// <summary>
		/// The same with the values of the query's ? parameters, in order.
		/// </summary>
		DataTable GetDataTable(string SqlQuery, bool CloseConnection, params object[] Values);

		void OpenConnection();

		void CloseConnection();

	}
}
