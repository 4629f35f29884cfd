/*
 * Two small value types: BusinessVolume pairs a period label with a float sales value, and
 * PeriodInfo holds a range as month and year numbers, a period character and explicit start and
 * end dates. Both store what their constructors and setters receive without checks, and as structs
 * they are copied on assignment.
 */
using System;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public struct BusinessVolume
    {
        string _PeriodDay;
        /// <summary>
        /// A float keeps about seven significant digits, so a value such as 12345.67 is held only
        /// approximately.
        /// </summary>
        float _SalesValue;

        public string PeriodDay
        {
            get { return _PeriodDay; }
            set { _PeriodDay = value; }
        }

        public float SalesValue
        {
            get { return _SalesValue; }
            set { _SalesValue = value; }
        }

        public BusinessVolume(string periodDay, float salesValue)
        {
            _PeriodDay = periodDay;
            _SalesValue = salesValue;
        }
    }



    public struct PeriodInfo
    {
        int _FromMonth;
        int _FromYear;
        int _ToMonth;
        int _ToYear;
        /// <summary>
        /// A single character set by the caller; nothing here limits which characters are allowed.
        /// </summary>
        char _Period;
        DateTime _FromDate;
        DateTime _ToDate;

        public int FromMonth
        {
            get { return _FromMonth; }
            set { _FromMonth = value; }
        }
        public int FromYear
        {
            get { return _FromYear; }
            set { _FromYear = value; }
        }
        public int ToMonth
        {
            get { return _ToMonth; }
            set { _ToMonth = value; }
        }
        public int ToYear
        {
            get { return _ToYear; }
            set { _ToYear = value; }
        }
        public char Period
        {
            get { return _Period; }
            set { _Period = value; }
        }
        public DateTime FromDate
        {
            get { return _FromDate; }
            set { _FromDate = value; }
        }
        public DateTime ToDate
        {
            get { return _ToDate; }
            set { _ToDate = value; }
        }

        /// <summary>
        /// The month and year pairs and the dates are taken separately, so nothing keeps them in
        /// agreement; FromMonth 3 with a FromDate in May is stored as given.
        /// </summary>
        public PeriodInfo(int fromMonth, int fromYear, int toMonth, int toYear, char period, DateTime fromDate, DateTime toDate)
        {
            _FromMonth = fromMonth;
            _FromYear = fromYear;
            _ToMonth = toMonth;
            _ToYear = toYear;
            _Period = period;
            _FromDate = fromDate;
            _ToDate = toDate;
        }
    }
}
